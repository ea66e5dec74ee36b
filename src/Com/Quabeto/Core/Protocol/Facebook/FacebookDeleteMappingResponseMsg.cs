/*
 * Carries a single unsigned number, ResponseCode, as protobuf field 1 with varint wire type, and
 * converts it to and from bytes. The readers recognize its one-byte key 8, which is (1 << 3) | 0,
 * directly. They decode any other key through ProtocolParser, so unknown fields are skipped rather
 * than rejected. Reading fills an existing instance: if the field is absent from the input,
 * ResponseCode keeps its prior value, which is 0 for a new object. If the field repeats, the last
 * value wins.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Facebook
{
	public class FacebookDeleteMappingResponseMsg : IProtoBuf
	{
		
		public FacebookDeleteMappingResponseMsg()
		{
		}
		public uint ResponseCode { get; set; }
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Overwrites only the fields present in the buffer and returns this object, not a new
			// one.
			return Deserialize(buffer, this);
		}
		public static FacebookDeleteMappingResponseMsg Deserialize(Stream stream)
		{
			FacebookDeleteMappingResponseMsg instance = new FacebookDeleteMappingResponseMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static FacebookDeleteMappingResponseMsg DeserializeLengthDelimited(Stream stream)
		{
			FacebookDeleteMappingResponseMsg instance = new FacebookDeleteMappingResponseMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static FacebookDeleteMappingResponseMsg DeserializeLength(Stream stream, int length)
		{
			FacebookDeleteMappingResponseMsg instance = new FacebookDeleteMappingResponseMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static FacebookDeleteMappingResponseMsg Deserialize(byte[] buffer)
		{
			FacebookDeleteMappingResponseMsg instance = new FacebookDeleteMappingResponseMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static FacebookDeleteMappingResponseMsg Deserialize(byte[] buffer, FacebookDeleteMappingResponseMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static FacebookDeleteMappingResponseMsg Deserialize(Stream stream, FacebookDeleteMappingResponseMsg instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					// Key 8 means field 1 in varint form, so the value follows immediately as a
					// varint.
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
						continue;
				}
				// Other keys, including multi-byte ones, are decoded in full before the field
				// number is checked and the value is skipped.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static FacebookDeleteMappingResponseMsg DeserializeLengthDelimited(Stream stream, FacebookDeleteMappingResponseMsg instance)
		{
			// The prefix is read as an unsigned 32-bit value, cast to int, and then used to bound
			// the reads below.
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static FacebookDeleteMappingResponseMsg DeserializeLength(Stream stream, int length, FacebookDeleteMappingResponseMsg instance)
		{
			long limit = stream.Position + length;
			while (true)
			{
				// Reaching exactly the limit ends the message. Passing it means a value straddled
				// the declared length.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.ResponseCode = ProtocolParser.ReadUInt32(stream);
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
		public static void Serialize(Stream stream, FacebookDeleteMappingResponseMsg instance)
		{
			var msField = ProtocolParser.Stack.Pop();
			// Field 1 is always written, even when ResponseCode is 0, so a zero code costs two
			// bytes: the key 8 and a varint 0.
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt32(stream, instance.ResponseCode);
			ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(FacebookDeleteMappingResponseMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, FacebookDeleteMappingResponseMsg instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
