/*
 * Encodes and decodes a message that has no fields, so its meaning lies entirely in being sent.
 * Every Deserialize overload reaches one of two loops that read each key, reject field 0 and skip
 * the rest. One loop ends at the end of the stream; the other ends at a byte limit, which
 * DeserializeLengthDelimited reads from a varint prefix. Serialize writes no bytes, so ToBytes
 * yields an empty array and SerializeLengthDelimited writes only a zero length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Message
{
	[global::System.Serializable]
	public class RequestMailBoxNetwork : IProtoBuf
	{
		public RequestMailBoxNetwork()
		{
		}
		/// <summary>
		/// Returns this same object; nothing in the buffer can change it, but a malformed key still
		/// throws.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
		
		public static RequestMailBoxNetwork Deserialize(Stream stream)
		{
			RequestMailBoxNetwork instance = new RequestMailBoxNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestMailBoxNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestMailBoxNetwork instance = new RequestMailBoxNetwork();
			RequestMailBoxNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestMailBoxNetwork DeserializeLength(Stream stream, int length)
		{
			RequestMailBoxNetwork instance = new RequestMailBoxNetwork();
			RequestMailBoxNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
				
		public static RequestMailBoxNetwork Deserialize(byte[] buffer)
		{
			RequestMailBoxNetwork instance = new RequestMailBoxNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestMailBoxNetwork Deserialize(byte[] buffer, RequestMailBoxNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// An empty stream ends the loop at once; any field present is parsed only far enough to be
		/// skipped.
		/// </summary>
		public static RequestMailBoxNetwork Deserialize(Stream stream, RequestMailBoxNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				// ReadKey is handed the first byte already read and pulls any further key bytes
				// itself, then splits the field number from the wire type that SkipKey needs.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				switch (key.Field)
				{
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}
	
		public static RequestMailBoxNetwork DeserializeLengthDelimited(Stream stream, RequestMailBoxNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
	
		public static RequestMailBoxNetwork DeserializeLength(Stream stream, int length, RequestMailBoxNetwork instance)
		{
			// With length 0 the loop stops before reading anything; a skipped field that overruns
			// the limit throws instead of ending quietly.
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

				// A stream that ends short of the limit means the declared length was larger than
				// the data, so this throws.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				switch (key.Field)
				{
					default:
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}
				
		public byte[] ToBytes()
		{
			return RequestMailBoxNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestMailBoxNetwork instance)
		{
			// Nothing is written to stream; the MemoryStream popped from ProtocolParser.Stack is
			// pushed straight back, so the shared stack keeps its size.
			MemoryStream ms1 = ProtocolParser.Stack.Pop();
			ProtocolParser.Stack.Push(ms1);
		}
		
		public static byte[] SerializeToBytes(RequestMailBoxNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				RequestMailBoxNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestMailBoxNetwork instance)
		{
			// The body is zero bytes long, so the whole output is the single varint byte 00.
			byte[] protobuf = RequestMailBoxNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	
	}
	
}
