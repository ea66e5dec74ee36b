/*
 * Converts one equipment item record to and from protocol buffer wire format: numeric ids, a
 * level, a tier, an unseen flag and a list of boost records. Each reader is one loop over field
 * keys. Deserialize runs to the end of the stream, DeserializeLengthDelimited reads a varint
 * length prefix first, and DeserializeLength takes the length from the caller. Serialize writes
 * the fields in field-number order and borrows a scratch stream from ProtocolParser.Stack to
 * measure each boost before writing it. The outfit and view types embed these records through
 * DeserializeLengthDelimited and Serialize.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Equipment
{
	[global::System.Serializable]
	public class DataIEquipmentItemViewNetwork : IProtoBuf
	{
		public DataIEquipmentItemViewNetwork(){}
		/// <summary>
		/// Field 1. Like the other Int32 fields, it is written as a varint of the value cast to
		/// ulong, so -1 sign-extends to ten bytes on the wire, and the Int32 cast on read turns it
		/// back into -1.
		/// </summary>
		public global::System.Int32 Id {get; set; }

		public global::System.Int32 XmlId {get; set; }

		public global::System.Int32 SetId {get; set; }

		public global::System.Int32 Level {get; set; }

		public global::System.Int32 Tier {get; set; }

		public global::System.Boolean IsUnseen {get; set; }

		/// <summary>
		/// Field 7, repeated. Every reader creates an empty list when this is null, and a null or
		/// empty list writes nothing, so the two cannot be told apart after a round trip.
		/// </summary>
		public List<DataIBoostViewNetwork> Boosts {get;set;}

		/// <summary>
		/// Fills this existing instance and returns it. Scalar fields missing from the buffer keep
		/// their old values, and boosts are appended to the current list rather than replacing it.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
		public static DataIEquipmentItemViewNetwork Deserialize(Stream stream)
		{
			DataIEquipmentItemViewNetwork instance = new DataIEquipmentItemViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataIEquipmentItemViewNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataIEquipmentItemViewNetwork instance = new DataIEquipmentItemViewNetwork();
			DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataIEquipmentItemViewNetwork DeserializeLength(Stream stream, int length)
		{
			DataIEquipmentItemViewNetwork instance = new DataIEquipmentItemViewNetwork();
			DataIEquipmentItemViewNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataIEquipmentItemViewNetwork Deserialize(byte[] buffer)
		{
			DataIEquipmentItemViewNetwork instance = new DataIEquipmentItemViewNetwork();
			using (var ms = new MemoryStream(buffer))
			Deserialize(ms, instance);
			return instance;
		}

		public static DataIEquipmentItemViewNetwork Deserialize(byte[] buffer, DataIEquipmentItemViewNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
			Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads keys until ReadByte returns -1, so it consumes the rest of the stream. Each case
		/// label is a one-byte key, field number times 8 plus wire type: 8 to 40 are varint fields
		/// 1 to 5, 48 is field 6, and 58 is field 7 with wire type 2, a length-prefixed boost.
		/// </summary>
		public static DataIEquipmentItemViewNetwork Deserialize(Stream stream, DataIEquipmentItemViewNetwork instance)
		{
			if(instance.Boosts == null)
					instance.Boosts = new List<DataIBoostViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch(keyByte)
				{
					case 8:
					{
						
						instance.Id = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 16:
					{
						
						instance.XmlId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 24:
					{
						
						instance.SetId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 32:
					{
						
						instance.Level = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 40:
					{
						
						instance.Tier = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 48:
					{
						
						instance.IsUnseen = ProtocolParser.ReadBool(stream);
						break;
					}
					case 58:
					{
						// Each key 58 adds one boost, so entries accumulate in stream order;
						// continue and break both move on to the next key here.
						instance.Boosts.Add(DataIBoostViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					// Multi-byte keys and unexpected wire types are decoded in full and their
					// values skipped, so unknown fields do not stop the read. Field number 0 is
					// never valid and aborts.
					default:
					{
						var key = ProtocolParser.ReadKey((byte)keyByte, stream);
						var field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// The prefix gives the body size: a prefix of 12 read at position 0 leaves Position at 1
		/// and sets limit to 13. The loop ends only when Position lands exactly on limit.
		/// Overshooting throws, and so does reaching the end of the stream first.
		/// </summary>
		public static DataIEquipmentItemViewNetwork DeserializeLengthDelimited(Stream stream, DataIEquipmentItemViewNetwork instance)
		{
			if(instance.Boosts == null)
					instance.Boosts = new List<DataIBoostViewNetwork>();
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break; //exit loop if we read exactly the right number of bytes
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch(keyByte)
				{
					case 8:
					{
						
						instance.Id = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 16:
					{
						
						instance.XmlId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 24:
					{
						
						instance.SetId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 32:
					{
						
						instance.Level = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 40:
					{
						
						instance.Tier = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 48:
					{
						
						instance.IsUnseen = ProtocolParser.ReadBool(stream);
						break;
					}
					case 58:
					{
						instance.Boosts.Add(DataIBoostViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					default:
					{
						var key = ProtocolParser.ReadKey((byte)keyByte, stream);
						var field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Same bounded loop, but the length comes from the caller and no prefix is read.
		/// </summary>
		public static DataIEquipmentItemViewNetwork DeserializeLength(Stream stream, int length, DataIEquipmentItemViewNetwork instance)
		{
			if(instance.Boosts == null)
					instance.Boosts = new List<DataIBoostViewNetwork>();
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					if(stream.Position == limit)
						break; //exit loop if we read exactly the right number of bytes
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch(keyByte)
				{
					case 8:
					{
						
						instance.Id = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 16:
					{
						
						instance.XmlId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 24:
					{
						
						instance.SetId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 32:
					{
						
						instance.Level = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 40:
					{
						
						instance.Tier = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 48:
					{
						
						instance.IsUnseen = ProtocolParser.ReadBool(stream);
						break;
					}
					case 58:
					{
						instance.Boosts.Add(DataIBoostViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					default:
					{
						var key = ProtocolParser.ReadKey((byte)keyByte, stream);
						var field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						break;
					}
				}
			}
			
			return instance;
		}
		public byte[] ToBytes() { return SerializeToBytes(this); }

		/// <summary>
		/// Writes every scalar field even when it is zero, so an item with all zero values and no
		/// boosts takes 12 bytes: six keys, each followed by a one-byte value.
		/// </summary>
		public static void Serialize(Stream stream, DataIEquipmentItemViewNetwork instance)
		{
			// The nested Serialize call pops its own scratch stream from this shared stack, so
			// this one is not disturbed while a boost is written; it is pushed back at the end.
			var msField = ProtocolParser.Stack.Pop();

			
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong) instance.Id);



			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong) instance.XmlId);



			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong) instance.SetId);



			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong) instance.Level);



			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong) instance.Tier);



			stream.WriteByte(48);
			ProtocolParser.WriteBool(stream, instance.IsUnseen);




			if(instance.Boosts != null)
			{
				foreach (var item in instance.Boosts)
				{
					stream.WriteByte(58);
					// Each boost goes into the cleared scratch stream first, because its length
					// must be written before its bytes.
					msField.SetLength(0);
					DataIBoostViewNetwork.Serialize(msField, item);
					uint Boostskey = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, Boostskey);
					// GetBuffer returns the backing array, which can be longer than the data, so
					// only Length bytes are copied.
					stream.Write(msField.GetBuffer(), 0, (int)Boostskey);
				}
			}
			ProtocolParser.Stack.Push(msField);
		}


		public static byte[] SerializeToBytes(DataIEquipmentItemViewNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Builds the body in a separate array to learn its size, then writes the size as a varint
		/// and then the body, so the 12-byte item above becomes 13 bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataIEquipmentItemViewNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}





}
