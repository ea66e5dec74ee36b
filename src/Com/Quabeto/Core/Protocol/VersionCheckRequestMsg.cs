/*
 * Encodes and decodes a four-field protocol-buffer message made of three strings and one 64-bit
 * signed integer. Every reader ends in one of three loops that differ only in where they stop: at
 * end of stream, after a varint length prefix, or after a length the caller gives. Each loop
 * matches the known single-byte keys directly and passes any other key to ReadKey and SkipKey.
 * Writers all go through Serialize, which requires ClientVersion, leaves out null strings and
 * always writes SessionId. SerializeToBytes and SerializeLengthDelimited wrap Serialize to produce
 * an array or framed output.
 */
using System.Collections.Generic;
using System.IO;
#pragma warning disable 162
namespace Com.Quabeto.Core.Protocol {
 public class VersionCheckRequestMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public VersionCheckRequestMsg()
		{
		}
				
		/// <summary>
		/// Must be non-null when serializing, or Serialize throws; the readers leave it null if key
		/// 10 never appears.
		/// </summary>
		public string ClientVersion
		{ get; set; }
		public string StoreName
		{ get; set; }
		public string PackageName
		{ get; set; }
		/// <summary>
		/// Signed in memory but carried on the wire as an unsigned varint through unchecked casts
		/// in both directions.
		/// </summary>
		public long SessionId
		{ get; set; }
		
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return VersionCheckRequestMsg.Deserialize(buffer,this);
		}
				
		public static VersionCheckRequestMsg Deserialize(Stream stream)
		{
			VersionCheckRequestMsg instance = new VersionCheckRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}

		public static VersionCheckRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			VersionCheckRequestMsg instance = new VersionCheckRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static VersionCheckRequestMsg DeserializeLength(Stream stream, int length)
		{
			VersionCheckRequestMsg instance = new VersionCheckRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static VersionCheckRequestMsg Deserialize(byte[] buffer)
		{
			VersionCheckRequestMsg instance = new VersionCheckRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static VersionCheckRequestMsg Deserialize(byte[] buffer, VersionCheckRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static VersionCheckRequestMsg Deserialize(Stream stream, VersionCheckRequestMsg instance)
		{
			while (true)
			{
				int key = stream.ReadByte();
				if (key == -1)
					break;
				// Keys are matched as raw first bytes, where each byte is the field number shifted
				// left by three plus the wire type. 10 is field 1 with wire type 2
				// (length-delimited), 18 is field 2, 26 is field 3, and 32 is field 4 with wire
				// type 0 (varint). A known field number that arrives with a different wire type
				// does not match here and is skipped below.
				switch (key)
				{
					case 10:
						// If a key repeats, the later value overwrites the earlier one, so the
						// last occurrence wins.
						instance.ClientVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.StoreName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.PackageName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 32:
						// The unchecked cast keeps all 64 bits: a wire value of 0xFFFFFFFFFFFFFFFF
						// becomes -1, matching the cast in Serialize.
						instance.SessionId = unchecked((long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Only unmatched keys reach this point; ReadKey decodes the full varint key, so
				// multi-byte keys for high field numbers are also skipped correctly.
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			// Reading does not check required fields: a message without key 10 returns with
			// ClientVersion null, and serializing that instance again would throw.
			return instance;
		}
	
		public static VersionCheckRequestMsg DeserializeLengthDelimited(Stream stream, VersionCheckRequestMsg instance)
		{
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				switch (key)
				{
					case 10:
						instance.ClientVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.StoreName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.PackageName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 32:
						instance.SessionId = unchecked((long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
				}
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		public static VersionCheckRequestMsg DeserializeLength(Stream stream, int length, VersionCheckRequestMsg instance)
		{
			// The caller must pass the exact body length; if a string value runs past limit, the
			// next check throws instead of returning a partial message.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int key = stream.ReadByte();
				if (key == -1)
					throw new System.IO.EndOfStreamException();
				switch (key)
				{
					case 10:
						instance.ClientVersion = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 18:
						instance.StoreName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.PackageName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 32:
						instance.SessionId = unchecked((long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
						continue;
				}
				var field = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
				switch (field.Field)
				{
					case 0:
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					default:
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, field);
						continue;
				}
			}
			
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return VersionCheckRequestMsg.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, VersionCheckRequestMsg instance)
		{
			MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			// Checked before any byte is written, so a missing ClientVersion leaves stream
			// untouched.
			if (instance.ClientVersion == null)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("ClientVersion is required by the proto specification.");
			stream.WriteByte(10);
			// WriteBytes writes a varint byte count and then the UTF-8 bytes; for example, "1.0"
			// becomes 10, 3, and then its three bytes.
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.ClientVersion));
			// A null optional string is left out entirely, while an empty string is still written
			// as its key followed by length 0, so a reader can tell the two apart.
			if (instance.StoreName != null)
			{
				stream.WriteByte(18);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.StoreName));
			}
			if (instance.PackageName != null)
			{
				stream.WriteByte(26);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PackageName));
			}
			// SessionId has no null state and is written every time: a value of 0 still produces
			// the bytes 32, 0.
			stream.WriteByte(32);
			// After the unchecked cast, a negative id such as -1 becomes the largest ulong and is
			// written as a ten-byte varint.
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, unchecked((ulong)instance.SessionId));
			
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
		}
		
		/// <summary>
		/// Exceptions from Serialize propagate to the caller, and the using block disposes the
		/// MemoryStream either way.
		/// </summary>
		public static byte[] SerializeToBytes(VersionCheckRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// The body is fully serialized before anything is written, so a missing ClientVersion
		/// throws while stream is still unchanged.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, VersionCheckRequestMsg instance)
		{
			byte[] data = VersionCheckRequestMsg.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
		
	}
	
}
#pragma warning restore 162
