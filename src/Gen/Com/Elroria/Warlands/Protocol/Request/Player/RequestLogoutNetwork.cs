/*
 * Encodes and decodes a message with one optional string, Dummy, stored as length-delimited
 * protocol buffer field 1 in UTF-8. Reading goes through either an end-of-stream loop or a loop
 * bounded by a byte count, which DeserializeLengthDelimited reads as a varint prefix; the other
 * overloads only supply an instance or a MemoryStream over a byte array. Writing passes through
 * Serialize, reached from ToBytes and SerializeLengthDelimited via SerializeToBytes. A null Dummy
 * produces an empty message, and it stays null when read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
	[global::System.Serializable]
	public class RequestLogoutNetwork : IProtoBuf
	{
		public RequestLogoutNetwork()
		{
		}
		
		public string Dummy { get; set; }
		
		/// <summary>
		/// Decodes into this object and returns it, so a Dummy value already set survives a buffer
		/// that lacks field 1.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
		
		public static RequestLogoutNetwork Deserialize(Stream stream)
		{
			RequestLogoutNetwork instance = new RequestLogoutNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestLogoutNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestLogoutNetwork instance = new RequestLogoutNetwork();
			RequestLogoutNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestLogoutNetwork DeserializeLength(Stream stream, int length)
		{
			RequestLogoutNetwork instance = new RequestLogoutNetwork();
			RequestLogoutNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
				
		public static RequestLogoutNetwork Deserialize(byte[] buffer)
		{
			RequestLogoutNetwork instance = new RequestLogoutNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestLogoutNetwork Deserialize(byte[] buffer, RequestLogoutNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Consumes the stream to its end, so only one message may be in it; a repeated field 1
		/// keeps the last string.
		/// </summary>
		public static RequestLogoutNetwork Deserialize(Stream stream, RequestLogoutNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
                    // Key 10 is field 1 with wire type 2 (1 << 3 | 2): a varint byte count
                    // followed by that many UTF-8 bytes.
                    case 10:
                        instance.Dummy = ProtocolParser.ReadString(stream);
                        continue;
				}

				// Other keys, including multi-byte ones, are decoded in full; field 0 throws and
				// anything else is skipped.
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
	
		public static RequestLogoutNetwork DeserializeLengthDelimited(Stream stream, RequestLogoutNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
	
		public static RequestLogoutNetwork DeserializeLength(Stream stream, int length, RequestLogoutNetwork instance)
		{
			// Position must be readable, since the limit is absolute; a Dummy string that runs
			// beyond the limit leaves Position past it and throws.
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

				// Running dry before the limit throws, because the declared length promised more
				// bytes.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
                    case 10:
                        instance.Dummy = ProtocolParser.ReadString(stream);
                        continue;
				}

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
			return RequestLogoutNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestLogoutNetwork instance)
		{
			MemoryStream ms1 = ProtocolParser.Stack.Pop();
            // A null Dummy writes nothing, but an empty string writes 0A 00; Dummy set to ok
            // writes 0A 02 6F 6B.
            if (instance.Dummy != null)
            {
                stream.WriteByte((byte)10);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Dummy));
            }

			// Returns the MemoryStream popped at the start to ProtocolParser.Stack, so the shared
			// stack ends as it began.
			ProtocolParser.Stack.Push(ms1);
		}
		
		public static byte[] SerializeToBytes(RequestLogoutNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				RequestLogoutNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestLogoutNetwork instance)
		{
			// The message is built first to learn its size; an instance with null Dummy therefore
			// writes only the byte 00.
			byte[] protobuf = RequestLogoutNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	
	}
	
}
