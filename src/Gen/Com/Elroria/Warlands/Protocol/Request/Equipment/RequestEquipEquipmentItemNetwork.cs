/*
 * Holds three integer values and converts them to and from the protocol buffer wire format as
 * varint fields 1, 2 and 3. The three readers share one decode loop. Each byte read is first
 * compared with the single-byte keys of the known fields, and anything else is decoded as a full
 * key and skipped. The readers differ only in where the message ends: at end of stream, after a
 * varint length prefix, or after a caller-supplied length. Serialize writes all three fields every
 * time, and the byte-array and length-delimited helpers call it through a MemoryStream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Base.Data;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Equipment
{
    [global::System.Serializable]
    public class RequestEquipEquipmentItemNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestEquipEquipmentItemNetwork()
		{
		}
		
		/// <summary>
		/// Field 1 on the wire, with key byte 8.
		/// </summary>
		public int ItemId { get; set; }
		
		/// <summary>
		/// Field 2 on the wire, with key byte 16.
		/// </summary>
		public int HeroId { get; set; }
		
		/// <summary>
		/// Field 3 on the wire, with key byte 24.
		/// </summary>
		public int OutfitId { get; set; }
		
		/// <summary>
		/// Fields found in the buffer overwrite this object's values, fields missing from it keep
		/// their current values, and the same object is returned.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
			
			
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork Deserialize(global::System.IO.Stream stream)
		{
			RequestEquipEquipmentItemNetwork instance = new RequestEquipEquipmentItemNetwork ();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestEquipEquipmentItemNetwork instance = new RequestEquipEquipmentItemNetwork ();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestEquipEquipmentItemNetwork instance = new RequestEquipEquipmentItemNetwork ();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork Deserialize(byte[] buffer)
		{
			Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance = new RequestEquipEquipmentItemNetwork ();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until end of stream. If a field appears more than once, the last occurrence wins,
		/// because each case simply assigns the property.
		/// </summary>
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork Deserialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance)
		{
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				// A key byte is (field number << 3) | wire type. So 8, 16 and 24 are fields 1, 2
				// and 3 with wire type 0 (varint). Matching the raw byte avoids a full key decode
				// for these fields.
				switch (b)
				{
					case 8:
					{
						// The varint is read as 64 bits and truncated to int. Serialize writes a
						// negative value such as -1 as the sign-extended 0xFFFFFFFFFFFFFFFF in ten
						// bytes, and this cast turns it back into -1.
						instance.ItemId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 24:
					{
						instance.OutfitId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				
				// Reached for any byte that is not one of the three known keys, including the
				// first byte of a multi-byte key. ReadKey continues from the byte already read and
				// SkipKey discards the value, so unknown fields are ignored.
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}
		

		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance)
		{
			// The limit bounds this message inside a larger stream. A length of 6 read with
			// Position at 20 means fields are read until Position reaches 26. Reading past 26
			// raises an exception.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				//Read the next field header
				int b = stream.ReadByte();
				if (b == -1) //Stream EndOfFile, inside embedded message is not allowed
					throw new global::System.IO.EndOfStreamException();
				
				switch (b)
				{
					case 8:
					{
						instance.ItemId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 24:
					{
						instance.OutfitId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;	
		}
		
		public static Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork DeserializeLength(global::System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance)
		{
			// The caller supplies the byte count here instead of a varint prefix. Otherwise this
			// is the same bounded loop.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				//Read the next field header
				int b = stream.ReadByte();
				if (b == -1) //Stream EndOfFile, inside embedded message is not allowed
					throw new global::System.IO.EndOfStreamException();
				
				switch (b)
				{
					case 8:
					{
						instance.ItemId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 16:
					{
						instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
					case 24:
					{
						instance.OutfitId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					}
				}
				
				var key = ProtocolParser.ReadKey((byte)b, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}

			return instance;	
		}
		
		
		
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
			
		/// <summary>
		/// Writes the fields in field order and always includes all three, even when they are 0.
		/// For example, ItemId 5, HeroId 0 and OutfitId 300 give the bytes 08 05 10 00 18 AC 02.
		/// Here 300 splits into the 7-bit groups 0x2C (0xAC with the continuation bit set) and
		/// 0x02.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance)
		{
			// The pooled MemoryStream is popped and pushed back without being written to here,
			// which leaves the shared stack as it was.
			var msTemp = ProtocolParser.Stack.Pop();

			//ItemId
			stream.WriteByte(8);
			// Casting through ulong sign-extends negative ids, so a negative id takes ten varint
			// bytes.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemId);
			
			//HeroId
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
			
			//OutfitId
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.OutfitId);

			

			ProtocolParser.Stack.Push(msTemp);
		}
		
		
		
		/// <summary>
		/// ToArray copies only the bytes written, so the array is exactly the encoded message.
		/// </summary>
		public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Writes the body's length as a varint and then the body, which is the layout
		/// DeserializeLengthDelimited reads.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Equipment.RequestEquipEquipmentItemNetwork instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
    }
	
}
