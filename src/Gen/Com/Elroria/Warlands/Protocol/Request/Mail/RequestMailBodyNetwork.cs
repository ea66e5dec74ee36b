/*
 * Encodes and decodes a message carrying one integer, MailId, as protocol buffer field 1 in varint
 * form. Every Deserialize overload ends in one of two loops. Deserialize(Stream, instance) reads
 * until the stream runs out. DeserializeLength stops at a byte limit, and
 * DeserializeLengthDelimited first reads that limit as a varint prefix. Writing goes the other
 * way: ToBytes and SerializeLengthDelimited both call SerializeToBytes, which runs Serialize on a
 * fresh MemoryStream. A field missing from the input leaves the target instance's existing value
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Mail
{
	[global::System.Serializable]
	public class RequestMailBodyNetwork : IProtoBuf
	{
		public RequestMailBodyNetwork()
		{
		}
		
		public int MailId { get; set; }
		
		/// <summary>
		/// Fills this same object from the buffer and returns it, so a reused instance keeps any
		/// MailId the buffer does not set.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
		
		public static RequestMailBodyNetwork Deserialize(Stream stream)
		{
			RequestMailBodyNetwork instance = new RequestMailBodyNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestMailBodyNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestMailBodyNetwork instance = new RequestMailBodyNetwork();
			RequestMailBodyNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestMailBodyNetwork DeserializeLength(Stream stream, int length)
		{
			RequestMailBodyNetwork instance = new RequestMailBodyNetwork();
			RequestMailBodyNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
				
		public static RequestMailBodyNetwork Deserialize(byte[] buffer)
		{
			RequestMailBodyNetwork instance = new RequestMailBodyNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestMailBodyNetwork Deserialize(byte[] buffer, RequestMailBodyNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads until ReadByte returns -1, so the stream must hold exactly one message; if MailId
		/// appears twice, the later value wins.
		/// </summary>
		public static RequestMailBodyNetwork Deserialize(Stream stream, RequestMailBodyNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
                    // Key byte 8 is field 1 with wire type 0 (1 << 3 | 0), the varint form. The
                    // cast to int restores a negative MailId that was written as a sign-extended
                    // ulong: -1 travels as a ten-byte varint and reads back as -1.
                    case 8:
                        instance.MailId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
				}

				// Any other key is parsed in full, including field 1 sent with another wire type
				// or a key longer than one byte; field 0 throws and the rest are skipped so
				// unknown fields do not stop the read.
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
	
		public static RequestMailBodyNetwork DeserializeLengthDelimited(Stream stream, RequestMailBodyNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
	
		public static RequestMailBodyNetwork DeserializeLength(Stream stream, int length, RequestMailBodyNetwork instance)
		{
			// The limit is an absolute stream position, so the stream must support Position; the
			// loop ends only when it lands exactly on it, and a field that overruns it throws.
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

				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				switch (keyByte)
				{
                    case 8:
                        instance.MailId = (int)ProtocolParser.ReadUInt64(stream);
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
			return RequestMailBodyNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestMailBodyNetwork instance)
		{
			MemoryStream ms1 = ProtocolParser.Stack.Pop();
			// MailId is always written, even when it is 0; for MailId 5 the output is the two
			// bytes 08 05.
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MailId);

			ProtocolParser.Stack.Push(ms1);
		}
		
		public static byte[] SerializeToBytes(RequestMailBodyNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				RequestMailBodyNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestMailBodyNetwork instance)
		{
			// The whole message is built first so its size is known before the prefix; for MailId
			// 5 this writes 02 08 05.
			byte[] protobuf = RequestMailBodyNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	
	}
	
}
