/*
 * Encodes and decodes a protocol buffers message with three length-delimited fields: field 1 a
 * status code, field 2 repeated entity updates, and field 3 repeated equipment item views. The
 * three Deserialize families share one tag loop and differ only in their stopping rule: the end of
 * the stream, a varint length prefix, or a caller-given byte count. Decoding fills a supplied
 * instance, creating both lists if null and appending to them. Serialize writes fields in tag
 * order, staging each nested message in a scratch MemoryStream popped from ProtocolParser.Stack
 * and pushed back afterwards.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	[Serializable()]
	public class ResponseEquipmentItemsReceivedNetwork : IProtoBuf
	{
		/// <summary>
		/// Field 1. It is written only when non-null, and extra occurrences on the wire merge into
		/// the existing object.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2, repeated. Each wire occurrence adds one entry.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Field 3, repeated. Unlike the single-object fields, entries are never merged; every
		/// occurrence becomes a new list element.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork> Items { get; set; }

		/// <summary>
		/// Decodes into this instance itself, so earlier list entries stay and new ones follow
		/// them.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseEquipmentItemsReceivedNetwork.Deserialize(buffer, this);
		}

		public static ResponseEquipmentItemsReceivedNetwork Deserialize(Stream stream)
		{
			ResponseEquipmentItemsReceivedNetwork responseEquipmentItemsReceivedNetwork = new ResponseEquipmentItemsReceivedNetwork();
			ResponseEquipmentItemsReceivedNetwork.Deserialize(stream, responseEquipmentItemsReceivedNetwork);
			return responseEquipmentItemsReceivedNetwork;
		}

		public static ResponseEquipmentItemsReceivedNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseEquipmentItemsReceivedNetwork responseEquipmentItemsReceivedNetwork = new ResponseEquipmentItemsReceivedNetwork();
			ResponseEquipmentItemsReceivedNetwork.DeserializeLengthDelimited(stream, responseEquipmentItemsReceivedNetwork);
			return responseEquipmentItemsReceivedNetwork;
		}

		public static ResponseEquipmentItemsReceivedNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseEquipmentItemsReceivedNetwork responseEquipmentItemsReceivedNetwork = new ResponseEquipmentItemsReceivedNetwork();
			ResponseEquipmentItemsReceivedNetwork.DeserializeLength(stream, length, responseEquipmentItemsReceivedNetwork);
			return responseEquipmentItemsReceivedNetwork;
		}

		/// <summary>
		/// Wraps the buffer in a MemoryStream and reads it to its end into a new instance.
		/// </summary>
		public static ResponseEquipmentItemsReceivedNetwork Deserialize(byte[] buffer)
		{
			ResponseEquipmentItemsReceivedNetwork responseEquipmentItemsReceivedNetwork = new ResponseEquipmentItemsReceivedNetwork();
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				ResponseEquipmentItemsReceivedNetwork.Deserialize(stream, responseEquipmentItemsReceivedNetwork);
			}
			return responseEquipmentItemsReceivedNetwork;
		}

		public static ResponseEquipmentItemsReceivedNetwork Deserialize(byte[] buffer, ResponseEquipmentItemsReceivedNetwork instance)
		{
			ResponseEquipmentItemsReceivedNetwork result;
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				result = ResponseEquipmentItemsReceivedNetwork.Deserialize(stream, instance);
			}
			return result;
		}

		/// <summary>
		/// Reads until ReadByte reports end of stream, so everything left in the stream is taken as
		/// this message.
		/// </summary>
		public static ResponseEquipmentItemsReceivedNetwork Deserialize(Stream stream, ResponseEquipmentItemsReceivedNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			}
			// Both lists are created before reading, so a decoded instance has non-null lists even
			// when the input has none of these fields.
			if (instance.Items == null)
			{
				instance.Items = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork>();
			}
			for (;;)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				// 10, 18 and 26 are the single-byte keys for fields 1, 2 and 3 with wire type 2,
				// computed as (field << 3) | 2; for example 2 << 3 | 2 = 18.
				if (num != 10)
				{
					if (num != 18)
					{
						if (num != 26)
						{
							Key key = ProtocolParser.ReadKey((byte)num, stream);
							uint field = key.Field;
							// Field 0 is invalid in protocol buffers, which points to corrupt or
							// misaligned input.
							if (field == 0u)
							{
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							}
							// Skips an unrecognised field by its wire type so the rest of the
							// message can still be read.
							ProtocolParser.SkipKey(stream, key);
						}
						else
						{
							// Each nested item carries its own length prefix, which bounds how far
							// its decoder reads.
							instance.Items.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
						}
					}
					else
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					}
				}
				else if (instance.StatusCode == null)
				{
					instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
				}
				else
				{
					Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
				}
			}
			return instance;
		}

		/// <summary>
		/// The end position is the varint prefix plus the position just after it. For example, a
		/// prefix of 12 read from position 4 leaves Position at 5, so reading stops at 17.
		/// </summary>
		public static ResponseEquipmentItemsReceivedNetwork DeserializeLengthDelimited(Stream stream, ResponseEquipmentItemsReceivedNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			}
			if (instance.Items == null)
			{
				instance.Items = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork>();
			}
			long num = (long)((ulong)ProtocolParser.ReadUInt32(stream));
			num += stream.Position;
			while (stream.Position != num)
			{
				// Passing the computed end means a nested read consumed more bytes than the prefix
				// allowed.
				if (stream.Position > num)
				{
					throw new ProtocolBufferException("Read past max limit");
				}
				int num2 = stream.ReadByte();
				// Data ending before the declared length is an error here, not a normal stop as in
				// Deserialize.
				if (num2 == -1)
				{
					throw new EndOfStreamException();
				}
				if (num2 != 10)
				{
					if (num2 != 18)
					{
						if (num2 != 26)
						{
							Key key = ProtocolParser.ReadKey((byte)num2, stream);
							uint field = key.Field;
							if (field == 0u)
							{
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							}
							ProtocolParser.SkipKey(stream, key);
						}
						else
						{
							instance.Items.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
						}
					}
					else
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					}
				}
				else if (instance.StatusCode == null)
				{
					instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
				}
				else
				{
					Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
				}
			}
			return instance;
		}

		/// <summary>
		/// Same bounded loop as DeserializeLengthDelimited, but the caller supplies the byte count.
		/// A length of 0 reads nothing and leaves only the empty lists added.
		/// </summary>
		public static ResponseEquipmentItemsReceivedNetwork DeserializeLength(Stream stream, int length, ResponseEquipmentItemsReceivedNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			}
			if (instance.Items == null)
			{
				instance.Items = new List<Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork>();
			}
			long num = stream.Position + (long)length;
			while (stream.Position != num)
			{
				if (stream.Position > num)
				{
					throw new ProtocolBufferException("Read past max limit");
				}
				int num2 = stream.ReadByte();
				if (num2 == -1)
				{
					throw new EndOfStreamException();
				}
				if (num2 != 10)
				{
					if (num2 != 18)
					{
						if (num2 != 26)
						{
							Key key = ProtocolParser.ReadKey((byte)num2, stream);
							uint field = key.Field;
							if (field == 0u)
							{
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							}
							ProtocolParser.SkipKey(stream, key);
						}
						else
						{
							instance.Items.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
						}
					}
					else
					{
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
					}
				}
				else if (instance.StatusCode == null)
				{
					instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
				}
				else
				{
					Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
				}
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return ResponseEquipmentItemsReceivedNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Writes fields in tag order 1, 2, 3. Null fields and empty lists produce no bytes.
		/// </summary>
		public static void Serialize(Stream stream, ResponseEquipmentItemsReceivedNetwork instance)
		{
			// One scratch stream is reused for every nested message here, avoiding a new buffer
			// per element.
			MemoryStream memoryStream = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Truncates the scratch stream so the length below covers only this element.
				memoryStream.SetLength(0L);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memoryStream, instance.StatusCode);
				uint num = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, num);
				// GetBuffer returns the internal array, which can exceed Length, so the copy is
				// limited to num bytes.
				stream.Write(memoryStream.GetBuffer(), 0, (int)num);
			}
			if (instance.EntityUpdates != null)
			{
				using (List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>.Enumerator enumerator = instance.EntityUpdates.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork dataEntityUpdateNetwork = enumerator.Current;
						stream.WriteByte(18);
						memoryStream.SetLength(0L);
						Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memoryStream, dataEntityUpdateNetwork);
						uint num2 = (uint)memoryStream.Length;
						ProtocolParser.WriteUInt32(stream, num2);
						stream.Write(memoryStream.GetBuffer(), 0, (int)num2);
					}
				}
			}
			// Each item is written as its own field 3 entry with its own length prefix, matching
			// how the decoder appends items one at a time.
			if (instance.Items != null)
			{
				using (List<Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork>.Enumerator enumerator2 = instance.Items.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork dataIEquipmentItemViewNetwork = enumerator2.Current;
						stream.WriteByte(26);
						memoryStream.SetLength(0L);
						Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.Serialize(memoryStream, dataIEquipmentItemViewNetwork);
						uint num3 = (uint)memoryStream.Length;
						ProtocolParser.WriteUInt32(stream, num3);
						stream.Write(memoryStream.GetBuffer(), 0, (int)num3);
					}
				}
			}
			// Returns the scratch stream to the shared stack for later Serialize calls.
			ProtocolParser.Stack.Push(memoryStream);
		}

		/// <summary>
		/// ToArray yields exactly the written bytes, not the MemoryStream's larger internal buffer.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseEquipmentItemsReceivedNetwork instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				ResponseEquipmentItemsReceivedNetwork.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}

		/// <summary>
		/// Builds the complete encoding first because its varint length must be written before any
		/// of its bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseEquipmentItemsReceivedNetwork instance)
		{
			byte[] array = ResponseEquipmentItemsReceivedNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)array.Length);
			stream.Write(array, 0, array.Length);
		}
	}
}
