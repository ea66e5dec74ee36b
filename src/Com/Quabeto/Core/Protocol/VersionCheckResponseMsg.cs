/*
 * Holds a signed Result and three optional strings, ServerVersion, ServerCoreVersion and
 * StoreUpdateUrl, as protobuf fields 1 to 4, and converts them to and from bytes. Result is field
 * 1 in varint form (key 8), and the strings are length-delimited fields with keys 18, 26 and 34.
 * Serialize always writes Result but skips any string that is null. The readers leave an absent
 * string unchanged, which is null for a new object. ProtocolParser decodes and skips unknown keys,
 * and the byte-array overloads wrap the buffer in a MemoryStream and call the stream readers.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol
{
	public class VersionCheckResponseMsg : IProtoBuf
	{
		
		public VersionCheckResponseMsg()
		{
		}
		public int Result { get; set; }
		public string ServerVersion { get; set; }
		public string ServerCoreVersion { get; set; }
		public string StoreUpdateUrl { get; set; }
		
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Merges into this object: only the fields found in the buffer are overwritten.
			return Deserialize(buffer, this);
		}
		public static VersionCheckResponseMsg Deserialize(Stream stream)
		{
			VersionCheckResponseMsg instance = new VersionCheckResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static VersionCheckResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			VersionCheckResponseMsg instance = new VersionCheckResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static VersionCheckResponseMsg DeserializeLength(Stream stream, int length)
		{
			VersionCheckResponseMsg instance = new VersionCheckResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static VersionCheckResponseMsg Deserialize(byte[] buffer)
		{
			VersionCheckResponseMsg instance = new VersionCheckResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static VersionCheckResponseMsg Deserialize(byte[] buffer, VersionCheckResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static VersionCheckResponseMsg Deserialize(Stream stream, VersionCheckResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// The varint is read as 64 bits and cast to int, which undoes the widening
						// in Serialize. For example, -1 is written as 18446744073709551615 and
						// cast back to -1.
						instance.Result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.ServerVersion = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.ServerCoreVersion = ProtocolParser.ReadString(stream);
						continue;
					// 34 is (4 << 3) | 2, which is field 4 with length-delimited wire type.
					case 34:
						instance.StoreUpdateUrl = ProtocolParser.ReadString(stream);
						continue;
				}
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static VersionCheckResponseMsg DeserializeLengthDelimited(Stream stream, VersionCheckResponseMsg instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static VersionCheckResponseMsg DeserializeLength(Stream stream, int length, VersionCheckResponseMsg instance)
		{
			// A zero length makes the limit equal to the current position, so an empty body reads
			// as no fields.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Running out of input before the limit means the declared length was larger than
				// the data.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.Result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.ServerVersion = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						instance.ServerCoreVersion = ProtocolParser.ReadString(stream);
						continue;
					case 34:
						instance.StoreUpdateUrl = ProtocolParser.ReadString(stream);
						continue;
				}
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		public static void Serialize(Stream stream, VersionCheckResponseMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte((byte)8);
			// Casting to ulong sign-extends a negative Result, so any negative value takes the
			// full ten-byte varint. Values from 0 to 127 take one byte.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Result);
			// A null string is omitted entirely. An empty string is still written, as the key and
			// a length of 0.
			if (instance.ServerVersion != null)
			{
				stream.WriteByte((byte)18);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.ServerVersion));
			}
			if (instance.ServerCoreVersion != null)
			{
				stream.WriteByte((byte)26);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.ServerCoreVersion));
			}
			if (instance.StoreUpdateUrl != null)
			{
				stream.WriteByte((byte)34);
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.StoreUpdateUrl));
			}
			ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(VersionCheckResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, VersionCheckResponseMsg instance)
		{
			var data = SerializeToBytes(instance);
			// The length prefix counts only the body bytes, not the prefix itself.
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
