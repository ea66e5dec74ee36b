/*
 * Holds the state of one hero on the world map and converts it to and from the protocol buffers
 * wire format using the SilentOrbit ProtocolParser helpers. The static Deserialize overloads lead
 * into three read loops. One reads until the stream ends, one reads a varint length prefix first,
 * and one is given the length by the caller. Each loop dispatches on the key byte, merges nested
 * messages into objects already present, and skips unknown fields. Serialize writes fields 1 to 16
 * in order, buffering each nested message in a pooled scratch stream so its length can be written
 * first, while ToBytes and ToObject wrap these for callers holding an instance.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System;
using System.Text;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Xml.Object;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api
{
	[global::System.Serializable]
	public class DataWorldMapHeroNetwork : IProtoBuf
	{
		public DataWorldMapHeroNetwork()
		{
		}
		/// <summary>
		/// Field 1 (key byte 8, varint). It is always serialized, so zero is still sent explicitly.
		/// </summary>
		public int EntityId
		{
			get;
			set;
		}

		/// <summary>
		/// Field 2 (key 18), a length-delimited nested message. It is left out of the output when
		/// null; on read it is merged into the existing object if one is already set.
		/// </summary>
		public DataEntityTypeNetwork Type
		{
			get;
			set;
		}

		/// <summary>
		/// Field 3 (key 26), a nested message handled the same way as Type.
		/// </summary>
		public DataWorldMapObjectTypeNetwork WorldMapObjectType
		{
			get;
			set;
		}

		/// <summary>
		/// Field 4 (key 34), a nested message handled the same way as Type.
		/// </summary>
		public DataHexPointNetwork Position
		{
			get;
			set;
		}

		/// <summary>
		/// Field 5 (key 42), a nested message whose only content is a status enum.
		/// </summary>
		public DataWorldMapObjectStatusNetwork WorldMapObjectStatus
		{
			get;
			set;
		}

		/// <summary>
		/// Field 6 (key 48). This and the other int fields are always written. A negative value is
		/// sign-extended to a ten-byte varint on write and truncated back to the same int on read.
		/// </summary>
		public int SightRadius
		{
			get;
			set;
		}

		public int OwnerId
		{
			get;
			set;
		}

		/// <summary>
		/// Field 8 (key 66), a UTF-8 string. It is omitted when null, but an empty string is still
		/// written as a key followed by a zero length.
		/// </summary>
		public string Name
		{
			get;
			set;
		}

		public int SkinId
		{
			get;
			set;
		}

		/// <summary>
		/// Field 10 (key 82), a string handled the same way as Name.
		/// </summary>
		public string PlayerName
		{
			get;
			set;
		}

		public int FactionId
		{
			get;
			set;
		}

		public int Level
		{
			get;
			set;
		}

		public int PlayerLevel
		{
			get;
			set;
		}

		public int AllianceId
		{
			get;
			set;
		}

		/// <summary>
		/// Field 15 (key 122), the highest field number whose key still fits in one byte.
		/// </summary>
		public string AllianceName
		{
			get;
			set;
		}

		/// <summary>
		/// Field 16, whose key 16 &lt;&lt; 3 = 128 needs the two-byte varint 0x80 0x01. It is
		/// therefore matched only after ProtocolParser.ReadKey decodes the full key.
		/// </summary>
		public int PlayerHonor
		{
			get;
			set;
		}

		/// <summary>
		/// Merges the buffer into this instance rather than a new one, so fields absent from the
		/// buffer keep their current values; returns this.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return (DataWorldMapHeroNetwork.Deserialize(buffer, this));
		}

		/// <summary>
		/// Reads until the stream ends, so the stream must hold exactly one message with nothing
		/// after it.
		/// </summary>
		public static DataWorldMapHeroNetwork Deserialize(Stream stream)
		{
			DataWorldMapHeroNetwork instance = new DataWorldMapHeroNetwork();
			DataWorldMapHeroNetwork.Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads a varint length prefix first, so it can take one message out of a longer stream.
		/// </summary>
		public static DataWorldMapHeroNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataWorldMapHeroNetwork instance = new DataWorldMapHeroNetwork();
			DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// Like DeserializeLengthDelimited, but the caller supplies the byte count instead of the
		/// stream carrying a prefix.
		/// </summary>
		public static DataWorldMapHeroNetwork DeserializeLength(Stream stream, int length)
		{
			DataWorldMapHeroNetwork instance = new DataWorldMapHeroNetwork();
			DataWorldMapHeroNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataWorldMapHeroNetwork Deserialize(byte[] buffer)
		{
			DataWorldMapHeroNetwork instance = new DataWorldMapHeroNetwork();
			using (var ms = new MemoryStream(buffer))
				DataWorldMapHeroNetwork.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fills the given instance instead of a new one, with the same merge behaviour as
		/// ToObject.
		/// </summary>
		public static DataWorldMapHeroNetwork Deserialize(byte[] buffer, DataWorldMapHeroNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				DataWorldMapHeroNetwork.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Core loop for a top-level message. Each pass reads one key byte, then stores or skips
		/// the field that follows it.
		/// </summary>
		public static DataWorldMapHeroNetwork Deserialize(Stream stream, DataWorldMapHeroNetwork instance)
		{
			while (true)
			{
				// ReadByte returns -1 at end of stream. Reaching that here, between fields, is the
				// normal way this loop ends.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				// Keys below 128 are single-byte varints equal to field number << 3 | wire type.
				// For example, 18 = 2 << 3 | 2 is field 2 length-delimited and 48 = 6 << 3 | 0 is
				// field 6 varint, so known fields are matched on the raw byte without decoding.
				switch (keyByte)
				{
					case 8:
						// Varints are read as 64-bit values and cast down, keeping the low 32
						// bits. A field that appears twice is overwritten, so its last occurrence
						// wins.
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// An existing nested object is filled in place instead of being replaced,
						// so a repeated occurrence of the field merges into it.
						if (instance.Type == null)
							instance.Type = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if (instance.Position == null)
							instance.Position = DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 42:
						if (instance.WorldMapObjectStatus == null)
							instance.WorldMapObjectStatus = DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
						continue;
					case 48:
						instance.SightRadius = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.OwnerId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 66:
						instance.Name = ProtocolParser.ReadString(stream);
						continue;
					case 72:
						instance.SkinId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 82:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 88:
						instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.Level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 112:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 122:
						instance.AllianceName = ProtocolParser.ReadString(stream);
						continue;
					default:
						// Bytes not listed above, including the first byte of any multi-byte key,
						// are decoded into a full key here.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								// Field number 0 never appears in valid data, so it indicates a
								// corrupted or misaligned stream.
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							case 16:
								if(key.WireType != Wire.Varint)
									break;
								instance.PlayerHonor = (int)ProtocolParser.ReadUInt64(stream);
								continue;
							default:
								// Unknown fields are skipped according to their wire type, so data
								// carrying extra fields still parses.
								ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Same dispatch as Deserialize, but bounded by a varint length prefix. The stream must
		/// report Position for the limit check to work.
		/// </summary>
		public static DataWorldMapHeroNetwork DeserializeLengthDelimited(Stream stream, DataWorldMapHeroNetwork instance)
		{
			long limit = ProtocolParser.ReadUInt32(stream);
			// The limit is an absolute position. If the prefix is read at position 10 as the
			// single byte 5, Position becomes 11 and the message ends at 16.
			limit += stream.Position;
			while (true)
			{
				// Landing exactly on the limit ends the message. Going beyond it means a field ran
				// past the declared length.
				if(stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				// Inside a bounded message the stream may not end before the limit, so end of
				// stream here is an error rather than a normal exit.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Type == null)
							instance.Type = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if (instance.Position == null)
							instance.Position = DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 42:
						if (instance.WorldMapObjectStatus == null)
							instance.WorldMapObjectStatus = DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
						continue;
					case 48:
						instance.SightRadius = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.OwnerId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 66:
						instance.Name = ProtocolParser.ReadString(stream);
						continue;
					case 72:
						instance.SkinId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 82:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 88:
						instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.Level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 112:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 122:
						instance.AllianceName = ProtocolParser.ReadString(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							case 16:
								if(key.WireType != Wire.Varint)
									break;
								instance.PlayerHonor = (int)ProtocolParser.ReadUInt64(stream);
								continue;
							default:
								ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				}
			}
			
			return instance;
		}

		public static DataWorldMapHeroNetwork DeserializeLength(Stream stream, int length, DataWorldMapHeroNetwork instance)
		{
			// The length comes from the caller, so no prefix is read and the limit is simply the
			// current position plus length.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if (instance.Type == null)
							instance.Type = DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 26:
						if (instance.WorldMapObjectType == null)
							instance.WorldMapObjectType = DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
						continue;
					case 34:
						if (instance.Position == null)
							instance.Position = DataHexPointNetwork.DeserializeLengthDelimited(stream);
						else
							DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
						continue;
					case 42:
						if (instance.WorldMapObjectStatus == null)
							instance.WorldMapObjectStatus = DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream);
						else
							DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectStatus);
						continue;
					case 48:
						instance.SightRadius = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.OwnerId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 66:
						instance.Name = ProtocolParser.ReadString(stream);
						continue;
					case 72:
						instance.SkinId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 82:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 88:
						instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 96:
						instance.Level = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 104:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 112:
						instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 122:
						instance.AllianceName = ProtocolParser.ReadString(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
							case 16:
								if(key.WireType != Wire.Varint)
									break;
								instance.PlayerHonor = (int)ProtocolParser.ReadUInt64(stream);
								continue;
							default:
								ProtocolParser.SkipKey(stream, key);
								break;
						}
						break;
				}
			}
			
			return instance;
		}

		/// <summary>
		/// Returns the message bytes without a length prefix, the form that ToObject and
		/// Deserialize(byte[]) read.
		/// </summary>
		public byte[] ToBytes()
		{
			return DataWorldMapHeroNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Writes fields in ascending number order. Int fields are always written, while null
		/// nested messages and null strings are left out.
		/// </summary>
		public static void Serialize(Stream stream, DataWorldMapHeroNetwork instance)
		{
			// Takes a scratch stream from the pool held by ProtocolParser; it is pushed back at
			// the end of the method.
			var scratch1 = ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
			
			if(instance.Type != null)
			{
				stream.WriteByte(18);
				// Clears whatever an earlier field left in the scratch stream before this nested
				// message is written into it.
				scratch1.SetLength(0);
				DataEntityTypeNetwork.Serialize(scratch1, instance.Type);
				
				// Serializing into scratch first gives the byte count needed for the length
				// prefix. GetBuffer can be longer than the data, so only Length bytes are copied.
				var buff = scratch1.GetBuffer();
				uint len = (uint)scratch1.Length;
				ProtocolParser.WriteUInt32(stream, len);
				stream.Write(buff, 0, (int)len);
			}
			
			if(instance.WorldMapObjectType != null)
			{
				stream.WriteByte(26);
				scratch1.SetLength(0);
				DataWorldMapObjectTypeNetwork.Serialize(scratch1, instance.WorldMapObjectType);
				
				var buff = scratch1.GetBuffer();
				uint len = (uint)scratch1.Length;
				ProtocolParser.WriteUInt32(stream, len);
				stream.Write(buff, 0, (int)len);
			}
			
			if(instance.Position != null)
			{
				stream.WriteByte(34);
				scratch1.SetLength(0);
				DataHexPointNetwork.Serialize(scratch1, instance.Position);
				
				var buff = scratch1.GetBuffer();
				uint len = (uint)scratch1.Length;
				ProtocolParser.WriteUInt32(stream, len);
				stream.Write(buff, 0, (int)len);
			}
			
			if(instance.WorldMapObjectStatus != null)
			{
				stream.WriteByte(42);
				scratch1.SetLength(0);
				DataWorldMapObjectStatusNetwork.Serialize(scratch1, instance.WorldMapObjectStatus);
				
				var buff = scratch1.GetBuffer();
				uint len = (uint)scratch1.Length;
				ProtocolParser.WriteUInt32(stream, len);
				stream.Write(buff, 0, (int)len);
			}
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SightRadius);
			
			stream.WriteByte(56);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.OwnerId);
			
			if(instance.Name != null)
			{
				stream.WriteByte(66);
				// Strings go out as a varint byte length followed by their UTF-8 bytes.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Name));
			}
			
			stream.WriteByte(72);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SkinId);
			
			if(instance.PlayerName != null)
			{
				stream.WriteByte(82);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
			}
			
			stream.WriteByte(88);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
			stream.WriteByte(96);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
			stream.WriteByte(104);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerLevel);
			stream.WriteByte(112);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
			
			if(instance.AllianceName != null)
			{
				stream.WriteByte(122);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.AllianceName));
			}
			// Writes the field 16 varint key 128 as the two bytes 0x80 0x01, which Deserialize
			// reads through its multi-byte key path.
			stream.WriteByte(128);
			stream.WriteByte(1);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerHonor);
			
			// Returns the scratch stream to the pool for later Serialize calls.
			ProtocolParser.Stack.Push(scratch1);
		}

		public static byte[] SerializeToBytes(DataWorldMapHeroNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataWorldMapHeroNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a temporary array first so the length is known, then writes that length
		/// as a varint prefix; DeserializeLengthDelimited reads this form.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataWorldMapHeroNetwork instance)
		{
			byte[] data = DataWorldMapHeroNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}

	}
	
}
