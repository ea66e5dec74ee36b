/*
 * Defines a protobuf message with no fields of its own: every reader walks the key stream and
 * skips each field it finds, and writing produces zero bytes. The byte-array overloads wrap the
 * buffer in a MemoryStream and pass it to the stream readers, so the stream overloads hold all the
 * parsing logic. The length-bounded reader needs a stream whose Position can be read, because it
 * stops at the starting Position plus the given length.
 */
using System.Collections;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Com.Quabeto.Core.Protocol.Facebook
{
	public class FacebookDeleteMappingRequestMsg : IProtoBuf
	{
		
		public FacebookDeleteMappingRequestMsg()
		{
		}
		
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Parses into this same object and returns it. There are no fields, so the call only
			// checks that the bytes form valid keys.
			return Deserialize(buffer, this);
		}
		public static FacebookDeleteMappingRequestMsg Deserialize(Stream stream)
		{
			FacebookDeleteMappingRequestMsg instance = new FacebookDeleteMappingRequestMsg();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static FacebookDeleteMappingRequestMsg DeserializeLengthDelimited(Stream stream)
		{
			FacebookDeleteMappingRequestMsg instance = new FacebookDeleteMappingRequestMsg();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static FacebookDeleteMappingRequestMsg DeserializeLength(Stream stream, int length)
		{
			FacebookDeleteMappingRequestMsg instance = new FacebookDeleteMappingRequestMsg();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static FacebookDeleteMappingRequestMsg Deserialize(byte[] buffer)
		{
			FacebookDeleteMappingRequestMsg instance = new FacebookDeleteMappingRequestMsg();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static FacebookDeleteMappingRequestMsg Deserialize(byte[] buffer, FacebookDeleteMappingRequestMsg instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static FacebookDeleteMappingRequestMsg Deserialize(Stream stream, FacebookDeleteMappingRequestMsg instance)
		{
			// Reads to the end of the stream, so it can't be used for a message followed by other
			// data. A key with field number 0 aborts the read.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static FacebookDeleteMappingRequestMsg DeserializeLengthDelimited(Stream stream, FacebookDeleteMappingRequestMsg instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		public static FacebookDeleteMappingRequestMsg DeserializeLength(Stream stream, int length, FacebookDeleteMappingRequestMsg instance)
		{
			// A length of zero makes the limit equal to the start position, so the loop ends at
			// once without reading anything.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Landing past the limit means the last skipped field ran over the declared
					// length.
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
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
		public static void Serialize(Stream stream, FacebookDeleteMappingRequestMsg instance)
		{
			// The pop is matched by the push below, so the shared stack ends at the depth it
			// started at. No bytes are written.
			var msField = ProtocolParser.Stack.Pop();
			ProtocolParser.Stack.Push(msField);
		}
		public static byte[] SerializeToBytes(FacebookDeleteMappingRequestMsg instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(Stream stream, FacebookDeleteMappingRequestMsg instance)
		{
			var data = SerializeToBytes(instance);
			// With an empty body, the prefix is the length 0 and nothing follows it.
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}

}
