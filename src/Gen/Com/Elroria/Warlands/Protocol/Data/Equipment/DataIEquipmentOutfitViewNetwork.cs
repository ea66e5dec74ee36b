/*
 * Converts an outfit record to and from protocol buffer wire format: an outfit id, a hero id, an
 * active flag and a list of equipment item records. Reading uses the same three loops as the item
 * type. Each slot is parsed by DataIEquipmentItemViewNetwork.DeserializeLengthDelimited, so the
 * item's rules on unknown fields and limits apply inside every slot. Writing embeds each slot by
 * serializing it into a scratch stream and putting its length in front.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Equipment
{
	[global::System.Serializable]
	public class DataIEquipmentOutfitViewNetwork : IProtoBuf
	{
		public DataIEquipmentOutfitViewNetwork(){}
		/// <summary>
		/// Field 1, sent as a varint of the value cast to ulong; the Int32 cast on read restores
		/// negative values.
		/// </summary>
		public global::System.Int32 OutfitId {get; set; }

		public global::System.Int32 HeroId {get; set; }

		public global::System.Boolean IsActive {get; set; }

		/// <summary>
		/// Field 4, repeated, in stream order. Created empty on read if null; null and empty lists
		/// both write nothing.
		/// </summary>
		public List<DataIEquipmentItemViewNetwork> Slots {get;set;}

		/// <summary>
		/// Reuses this instance: fields absent from the buffer keep their values, and new slots are
		/// appended after existing ones.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
		public static DataIEquipmentOutfitViewNetwork Deserialize(Stream stream)
		{
			DataIEquipmentOutfitViewNetwork instance = new DataIEquipmentOutfitViewNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataIEquipmentOutfitViewNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataIEquipmentOutfitViewNetwork instance = new DataIEquipmentOutfitViewNetwork();
			DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataIEquipmentOutfitViewNetwork DeserializeLength(Stream stream, int length)
		{
			DataIEquipmentOutfitViewNetwork instance = new DataIEquipmentOutfitViewNetwork();
			DataIEquipmentOutfitViewNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataIEquipmentOutfitViewNetwork Deserialize(byte[] buffer)
		{
			DataIEquipmentOutfitViewNetwork instance = new DataIEquipmentOutfitViewNetwork();
			// The using statement covers only the Deserialize call, so the stream is disposed
			// before the instance is returned.
			using (var ms = new MemoryStream(buffer))
			Deserialize(ms, instance);
			return instance;
		}

		public static DataIEquipmentOutfitViewNetwork Deserialize(byte[] buffer, DataIEquipmentOutfitViewNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
			Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Consumes the stream to its end. Keys 8 and 16 are varint fields 1 and 2, 24 is field 3
		/// read as a bool, and 34 is field 4 with wire type 2, one length-prefixed slot.
		/// </summary>
		public static DataIEquipmentOutfitViewNetwork Deserialize(Stream stream, DataIEquipmentOutfitViewNetwork instance)
		{
			if(instance.Slots == null)
					instance.Slots = new List<DataIEquipmentItemViewNetwork>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch(keyByte)
				{
					case 8:
					{
						
						instance.OutfitId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 16:
					{
						
						instance.HeroId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 24:
					{
						
						instance.IsActive = ProtocolParser.ReadBool(stream);
						break;
					}
					case 34:
					{
						// Each slot's body is bounded by its own prefix, so a slot that reads past
						// it throws instead of consuming the outfit's next fields.
						instance.Slots.Add(DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
						continue;
					}
					// Other keys are decoded in full and skipped; field number 0 aborts the read.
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
		/// Reads a varint length, then stops only when Position equals the start plus that length.
		/// Overshooting throws, and reaching the end of the stream early throws
		/// EndOfStreamException. Needs a stream that reports Position.
		/// </summary>
		public static DataIEquipmentOutfitViewNetwork DeserializeLengthDelimited(Stream stream, DataIEquipmentOutfitViewNetwork instance)
		{
			if(instance.Slots == null)
					instance.Slots = new List<DataIEquipmentItemViewNetwork>();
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
						
						instance.OutfitId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 16:
					{
						
						instance.HeroId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 24:
					{
						
						instance.IsActive = ProtocolParser.ReadBool(stream);
						break;
					}
					case 34:
					{
						instance.Slots.Add(DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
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
		/// Like DeserializeLengthDelimited, with the length supplied by the caller instead of read
		/// from the stream.
		/// </summary>
		public static DataIEquipmentOutfitViewNetwork DeserializeLength(Stream stream, int length, DataIEquipmentOutfitViewNetwork instance)
		{
			if(instance.Slots == null)
					instance.Slots = new List<DataIEquipmentItemViewNetwork>();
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
						
						instance.OutfitId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 16:
					{
						
						instance.HeroId = (global::System.Int32)ProtocolParser.ReadUInt64(stream);
						break;
					}
					case 24:
					{
						
						instance.IsActive = ProtocolParser.ReadBool(stream);
						break;
					}
					case 34:
					{
						instance.Slots.Add(DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream));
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
		/// With OutfitId 1, HeroId 2, IsActive true and no slots, the output is the six bytes 08 01
		/// 10 02 18 01; the scalars are written even when zero.
		/// </summary>
		public static void Serialize(Stream stream, DataIEquipmentOutfitViewNetwork instance)
		{
			// The item Serialize called below pops its own scratch stream from this shared stack,
			// so the slot bytes gathered here are not overwritten while they are written.
			var msField = ProtocolParser.Stack.Pop();

			
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong) instance.OutfitId);



			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong) instance.HeroId);



			stream.WriteByte(24);
			ProtocolParser.WriteBool(stream, instance.IsActive);




			if(instance.Slots != null)
			{
				foreach (var item in instance.Slots)
				{
					stream.WriteByte(34);
					// Cleared before every slot so the measured length covers that slot alone.
					msField.SetLength(0);
					DataIEquipmentItemViewNetwork.Serialize(msField, item);
					uint Slotskey = (uint)msField.Length;
					ProtocolParser.WriteUInt32(stream, Slotskey);
					// Copies only Length bytes, since GetBuffer may return a larger backing array.
					stream.Write(msField.GetBuffer(), 0, (int)Slotskey);
				}
			}
			ProtocolParser.Stack.Push(msField);
		}


		public static byte[] SerializeToBytes(DataIEquipmentOutfitViewNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a fresh array to learn its size, then writes that size as a varint
		/// before the bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataIEquipmentOutfitViewNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}





}
