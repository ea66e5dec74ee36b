/*
 * Reads and writes the small area-info response in protocol buffer wire format. It carries an
 * embedded status code (field 1), repeated entity updates (2), area id (3), player name (4),
 * player level (5), honor level id (6), alliance name (7) and defense strength (8). Integers
 * travel as varints, strings as UTF-8 length-delimited bytes and messages as length-delimited
 * embedded data. The three stream readers share one field switch and differ only in how they find
 * the end of the message, while the byte[] helpers wrap a MemoryStream around them. Serialize is
 * the inverse of that switch and writes fields in field-number order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Tooltips
{
	/// <summary>
	/// Int properties stay 0 and strings stay null when their key is absent from the input.
	/// </summary>
	[System.Serializable]
	public class ResponseAreaInfoSmallNetwork : IProtoBuf
	{
		public DataStatusCodeNetwork StatusCode { get; set; }
		public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }
		public int AreaId { get; set; }
		public string Playername { get; set; }
		public int PlayerLevel { get; set; }
		public int HonorLevelId { get; set; }
		public string AllianceName { get; set; }
		public int DefenseStrength { get; set; }
		/// <summary>
		/// Reuses this instance: scalars present in the buffer overwrite the old ones, lists
		/// append, and a present StatusCode is merged into the existing one.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer){
		return Deserialize(buffer, this);
		}
		public static ResponseAreaInfoSmallNetwork Deserialize(Stream stream)
		{
			ResponseAreaInfoSmallNetwork instance = new ResponseAreaInfoSmallNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		public static ResponseAreaInfoSmallNetwork DeserializeLengthDelimited(Stream stream)
		{
			ResponseAreaInfoSmallNetwork instance = new ResponseAreaInfoSmallNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static ResponseAreaInfoSmallNetwork DeserializeLength(Stream stream, int length)
		{
			ResponseAreaInfoSmallNetwork instance = new ResponseAreaInfoSmallNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static ResponseAreaInfoSmallNetwork Deserialize(byte[] buffer)
		{
			ResponseAreaInfoSmallNetwork instance = new ResponseAreaInfoSmallNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static ResponseAreaInfoSmallNetwork Deserialize(byte[] buffer, ResponseAreaInfoSmallNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Stops only at end of stream, so the buffer must contain just this message.
		/// </summary>
		public static ResponseAreaInfoSmallNetwork Deserialize(Stream stream, ResponseAreaInfoSmallNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
					// 10 is field 1 with wire type 2; a repeated occurrence is merged into the
					// existing status.
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// 24 is field 3 with wire type 0 (varint); the 64-bit value is cast to int,
					// keeping its low 32 bits, and a later occurrence overwrites an earlier one.
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// 34 is field 4 with wire type 2, a length-prefixed string.
					case 34:
						instance.Playername = ProtocolParser.ReadString(stream);
						continue;
					// 40, 48 and 64 are fields 5, 6 and 8 as varints, following the same rules as
					// the area id.
					case 40:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.HonorLevelId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// 58 is field 7, read as a length-prefixed string like the player name.
					case 58:
						instance.AllianceName = ProtocolParser.ReadString(stream);
						continue;
					case 64:
						instance.DefenseStrength = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Keys not matched above, including multi-byte ones, are decoded and skipped
					// by wire type; field 0 is rejected as corrupt input.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		/// <summary>
		/// Reads a varint length prefix and requires the loop to land exactly on the prefix end
		/// plus that length; overrunning the limit, or reaching end of stream before it, throws.
		/// </summary>
		public static ResponseAreaInfoSmallNetwork DeserializeLengthDelimited(Stream stream, ResponseAreaInfoSmallNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				if(stream.Position >= limit) {
					if(stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.Playername = ProtocolParser.ReadString(stream);
						continue;
					case 40:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.HonorLevelId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						instance.AllianceName = ProtocolParser.ReadString(stream);
						continue;
					case 64:
						instance.DefenseStrength = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		/// <summary>
		/// Works like the length-delimited reader, except that the caller supplies the length.
		/// </summary>
		public static ResponseAreaInfoSmallNetwork DeserializeLength(Stream stream, int length, ResponseAreaInfoSmallNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
			long limit = stream.Position + length;
			while(true)
			{
				if(stream.Position >= limit) {
					if(stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.Playername = ProtocolParser.ReadString(stream);
						continue;
					case 40:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.HonorLevelId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						instance.AllianceName = ProtocolParser.ReadString(stream);
						continue;
					case 64:
						instance.DefenseStrength = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if(field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		/// <summary>
		/// The pooled MemoryStream from ProtocolParser.Stack is used only for the embedded
		/// messages; the scalar and string fields go straight to the output stream.
		/// </summary>
		public static void Serialize(Stream stream, ResponseAreaInfoSmallNetwork instance)
		{
			MemoryStream _memStream = ProtocolParser.Stack.Pop();
			if(instance.StatusCode != null)
			{
				// The status is serialized into the pooled buffer first so its length can be
				// written before its bytes.
				stream.WriteByte(0xa);
				_memStream.SetLength(0);
				DataStatusCodeNetwork.Serialize(_memStream, instance.StatusCode);
				uint _size = (uint)_memStream.Length;
				ProtocolParser.WriteUInt32(stream, _size);
				stream.Write(_memStream.GetBuffer(), 0, (int)_size);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(DataEntityUpdateNetwork _entityUpdate in instance.EntityUpdates)
				{
					// Each entity update becomes its own field 2 entry with a separate length
					// prefix.
					stream.WriteByte(0x12);
					_memStream.SetLength(0);
					DataEntityUpdateNetwork.Serialize(_memStream, _entityUpdate);
					uint _size = (uint)_memStream.Length;
					ProtocolParser.WriteUInt32(stream, _size);
					stream.Write(_memStream.GetBuffer(), 0, (int)_size);
				}
			}
				// Integer fields are written even when 0, unlike null strings and messages, which
				// are left out. The int is widened to ulong with sign extension: AreaId 5 gives
				// 0x18 0x05, while -1 becomes 0xFFFFFFFFFFFFFFFF, a 10-byte varint that the
				// reader's cast back to int turns into -1 again.
				stream.WriteByte(0x18);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			// A null name is left out entirely and reads back as null.
			if(instance.Playername != null)
			{
				stream.WriteByte(0x22);
				// The text is encoded as UTF-8, so the length written before it counts bytes, not
				// characters.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Playername));
			}
				// Player level and honor level follow as fields 5 and 6, and both are always
				// present.
				stream.WriteByte(0x28);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerLevel);
				stream.WriteByte(0x30);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HonorLevelId);
			// The alliance name follows the same null rule as the player name, under key 0x3a for
			// field 7.
			if(instance.AllianceName != null)
			{
				stream.WriteByte(0x3a);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.AllianceName));
			}
				// Defense strength is field 8, the last one written, which keeps the output in
				// ascending field order.
				stream.WriteByte(0x40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenseStrength);
				// Returns the buffer to the pool so later Serialize calls can reuse it.
				ProtocolParser.Stack.Push(_memStream);
		}
		public static byte[] SerializeToBytes(ResponseAreaInfoSmallNetwork instance)
		{
			// Serializes into a fresh stream, and ToArray copies out exactly the bytes written.
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Prefixes the serialized body with its byte count as a varint, the form
		/// DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, ResponseAreaInfoSmallNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
