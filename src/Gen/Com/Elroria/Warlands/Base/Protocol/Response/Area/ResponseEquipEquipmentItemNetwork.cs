/*
 * Encodes and decodes a protocol buffers message with three length-delimited fields: field 1 a
 * status code, field 2 a repeated list of entity updates, and field 3 an outfit view. The
 * Deserialize, DeserializeLengthDelimited and DeserializeLength methods share one tag loop. They
 * differ only in where reading stops: at the end of the stream, after a varint length prefix, or
 * after a caller-given length. Each fills a given instance and merges into objects it already
 * holds. Serialize writes the fields in tag order through a scratch MemoryStream taken from
 * ProtocolParser.Stack, and the byte-array and length-prefixed writers build on it.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
	[Serializable()]
	public class ResponseEquipEquipmentItemNetwork : IProtoBuf
	{
		/// <summary>
		/// Field 1. A null value is not written, and a second occurrence on the wire is merged into
		/// the existing object rather than replacing it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Field 2, repeated. Each occurrence on the wire appends one entry. Decoding creates an
		/// empty list when this is null, so a decoded instance has a list here.
		/// </summary>
		public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Field 3. Like StatusCode, a repeated occurrence is merged into the object already held.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork Outfit { get; set; }

		/// <summary>
		/// Decodes into this same instance, so fields already set are kept unless the buffer merges
		/// into them, and new list entries are appended after existing ones.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return ResponseEquipEquipmentItemNetwork.Deserialize(buffer, this);
		}

		public static ResponseEquipEquipmentItemNetwork Deserialize(Stream stream)
		{
			ResponseEquipEquipmentItemNetwork responseEquipEquipmentItemNetwork = new ResponseEquipEquipmentItemNetwork();
			ResponseEquipEquipmentItemNetwork.Deserialize(stream, responseEquipEquipmentItemNetwork);
			return responseEquipEquipmentItemNetwork;
		}

		public static ResponseEquipEquipmentItemNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseEquipEquipmentItemNetwork responseEquipEquipmentItemNetwork = new ResponseEquipEquipmentItemNetwork();
			ResponseEquipEquipmentItemNetwork.DeserializeLengthDelimited(stream, responseEquipEquipmentItemNetwork);
			return responseEquipEquipmentItemNetwork;
		}

		public static ResponseEquipEquipmentItemNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseEquipEquipmentItemNetwork responseEquipEquipmentItemNetwork = new ResponseEquipEquipmentItemNetwork();
			ResponseEquipEquipmentItemNetwork.DeserializeLength(stream, length, responseEquipEquipmentItemNetwork);
			return responseEquipEquipmentItemNetwork;
		}

		/// <summary>
		/// Wraps the buffer in a MemoryStream and reads it to its end into a fresh instance.
		/// </summary>
		public static ResponseEquipEquipmentItemNetwork Deserialize(byte[] buffer)
		{
			ResponseEquipEquipmentItemNetwork responseEquipEquipmentItemNetwork = new ResponseEquipEquipmentItemNetwork();
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				ResponseEquipEquipmentItemNetwork.Deserialize(stream, responseEquipEquipmentItemNetwork);
			}
			return responseEquipEquipmentItemNetwork;
		}

		public static ResponseEquipEquipmentItemNetwork Deserialize(byte[] buffer, ResponseEquipEquipmentItemNetwork instance)
		{
			ResponseEquipEquipmentItemNetwork result;
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				result = ResponseEquipEquipmentItemNetwork.Deserialize(stream, instance);
			}
			return result;
		}

		/// <summary>
		/// Reads tags until ReadByte returns -1, so the whole rest of the stream is taken as one
		/// message. An empty stream returns the instance with only the empty list added.
		/// </summary>
		public static ResponseEquipEquipmentItemNetwork Deserialize(Stream stream, ResponseEquipEquipmentItemNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			}
			for (;;)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				// Tags 10, 18 and 26 are the one-byte keys for fields 1, 2 and 3 with wire type 2,
				// built as (field << 3) | 2; for example 3 << 3 | 2 = 26. Any other byte starts a
				// general key that may span several bytes.
				if (num != 10)
				{
					if (num != 18)
					{
						if (num != 26)
						{
							Key key = ProtocolParser.ReadKey((byte)num, stream);
							uint field = key.Field;
							// Field number 0 is never valid in protocol buffers, so it signals
							// corrupt or misaligned input.
							if (field == 0u)
							{
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							}
							// Unknown fields are skipped by their wire type, so a message carrying
							// extra fields still decodes.
							ProtocolParser.SkipKey(stream, key);
						}
						else if (instance.Outfit == null)
						{
							instance.Outfit = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream, instance.Outfit);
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
		/// Reads a varint length prefix and stops exactly that many bytes after it. For example,
		/// prefix 5 read from position 0 leaves Position at 1, so reading ends at 6. The stream
		/// must report its Position.
		/// </summary>
		public static ResponseEquipEquipmentItemNetwork DeserializeLengthDelimited(Stream stream, ResponseEquipEquipmentItemNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			}
			long num = (long)((ulong)ProtocolParser.ReadUInt32(stream));
			num += stream.Position;
			while (stream.Position != num)
			{
				// A nested read that overshoots the end means the length prefix and the contents
				// disagree.
				if (stream.Position > num)
				{
					throw new ProtocolBufferException("Read past max limit");
				}
				int num2 = stream.ReadByte();
				// Unlike Deserialize, running out of data before the declared end is an error.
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
						else if (instance.Outfit == null)
						{
							instance.Outfit = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream, instance.Outfit);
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
		/// Runs the same loop as DeserializeLengthDelimited, but the byte count comes from the
		/// caller instead of the stream. A length of 0 returns at once.
		/// </summary>
		public static ResponseEquipEquipmentItemNetwork DeserializeLength(Stream stream, int length, ResponseEquipEquipmentItemNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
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
						else if (instance.Outfit == null)
						{
							instance.Outfit = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream, instance.Outfit);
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
			return ResponseEquipEquipmentItemNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Each nested message is first written into the scratch stream to learn its size, because
		/// the length prefix must come before its bytes. The scratch stream goes back onto the
		/// stack at the end.
		/// </summary>
		public static void Serialize(Stream stream, ResponseEquipEquipmentItemNetwork instance)
		{
			MemoryStream memoryStream = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Clears the reused scratch stream so earlier content is not counted in the next
				// length.
				memoryStream.SetLength(0L);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memoryStream, instance.StatusCode);
				uint num = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, num);
				// GetBuffer exposes the whole internal array, which may be longer than the data,
				// so only num bytes are copied.
				stream.Write(memoryStream.GetBuffer(), 0, (int)num);
			}
			// An empty list writes nothing, so it decodes the same way a null list does, as an
			// empty list.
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
			if (instance.Outfit != null)
			{
				stream.WriteByte(26);
				memoryStream.SetLength(0L);
				Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentOutfitViewNetwork.Serialize(memoryStream, instance.Outfit);
				uint num3 = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, num3);
				stream.Write(memoryStream.GetBuffer(), 0, (int)num3);
			}
			ProtocolParser.Stack.Push(memoryStream);
		}

		/// <summary>
		/// ToArray copies only the written bytes, giving an array sized exactly to the encoding.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseEquipEquipmentItemNetwork instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				ResponseEquipEquipmentItemNetwork.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}

		/// <summary>
		/// Encodes the whole message first so its total length can be written as a varint ahead of
		/// the bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseEquipEquipmentItemNetwork instance)
		{
			byte[] array = ResponseEquipEquipmentItemNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)array.Length);
			stream.Write(array, 0, array.Length);
		}
	}
}
