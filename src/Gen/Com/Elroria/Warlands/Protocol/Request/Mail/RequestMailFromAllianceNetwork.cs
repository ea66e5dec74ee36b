/*
 * Encodes and decodes a message of three optional UTF-8 strings, RecipientName, Header and Body,
 * as length-delimited protocol buffer fields 1, 2 and 3. Reading goes through one of two loops:
 * one runs to the end of the stream, and the other is bounded by a byte count, which
 * DeserializeLengthDelimited takes from a varint prefix. The other overloads only wrap these loops
 * with a new instance or a MemoryStream over a byte array. Writing funnels through Serialize,
 * which ToBytes and SerializeLengthDelimited reach via SerializeToBytes. A null string is left out
 * of the output, and it stays null on input when its field is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Mail
{
	[global::System.Serializable]
	public class RequestMailFromAllianceNetwork : IProtoBuf
	{
		public RequestMailFromAllianceNetwork()
		{
		}
		
		public string RecipientName { get; set; }
		
		public string Header { get; set; }
		
		public string Body { get; set; }
		
		/// <summary>
		/// Decodes into this object rather than a new one, so strings absent from the buffer keep
		/// their earlier values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize (buffer, this);
		}
		
		public static RequestMailFromAllianceNetwork Deserialize(Stream stream)
		{
			RequestMailFromAllianceNetwork instance = new RequestMailFromAllianceNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static RequestMailFromAllianceNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestMailFromAllianceNetwork instance = new RequestMailFromAllianceNetwork();
			RequestMailFromAllianceNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RequestMailFromAllianceNetwork DeserializeLength(Stream stream, int length)
		{
			RequestMailFromAllianceNetwork instance = new RequestMailFromAllianceNetwork();
			RequestMailFromAllianceNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}
				
		public static RequestMailFromAllianceNetwork Deserialize(byte[] buffer)
		{
			RequestMailFromAllianceNetwork instance = new RequestMailFromAllianceNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static RequestMailFromAllianceNetwork Deserialize(byte[] buffer, RequestMailFromAllianceNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Stops only at end of stream, so the stream must contain just this message; a field sent
		/// twice keeps its last value.
		/// </summary>
		public static RequestMailFromAllianceNetwork Deserialize(Stream stream, RequestMailFromAllianceNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				
				switch (keyByte)
				{
                    // Keys 10, 18 and 26 are fields 1, 2 and 3 with wire type 2 (field << 3 | 2);
                    // each is followed by a varint byte length and that many UTF-8 bytes.
                    case 10:
                        instance.RecipientName = ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.Header = ProtocolParser.ReadString(stream);
                        continue;
                    case 26:
                        instance.Body = ProtocolParser.ReadString(stream);
                        continue;
				}
				
				// Keys not matched above are decoded in full, for example a field number of 16 or
				// more whose key needs two bytes; field 0 is rejected and any other field is
				// skipped.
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
	
		public static RequestMailFromAllianceNetwork DeserializeLengthDelimited(Stream stream, RequestMailFromAllianceNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
	
		public static RequestMailFromAllianceNetwork DeserializeLength(Stream stream, int length, RequestMailFromAllianceNetwork instance)
		{
			// Position must be readable, since the limit is absolute; a string whose length runs
			// past the end of the message leaves Position beyond the limit and throws.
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

				// Running out of bytes before the limit is an error here, unlike the unbounded
				// loop where it simply ends the message.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();

				
				switch (keyByte)
				{
                    case 10:
                        instance.RecipientName = ProtocolParser.ReadString(stream);
                        continue;
                    case 18:
                        instance.Header = ProtocolParser.ReadString(stream);
                        continue;
                    case 26:
                        instance.Body = ProtocolParser.ReadString(stream);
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
			return RequestMailFromAllianceNetwork.SerializeToBytes(this);
		}
		
		public static void Serialize(Stream stream, RequestMailFromAllianceNetwork instance)
		{
			MemoryStream ms1 = ProtocolParser.Stack.Pop();
            // The strings are written in field order 1, 2, 3. Null strings are skipped, while an
            // empty string is still written as its key and a zero length; Header set to Hi becomes
            // 12 02 48 69.
            if (instance.RecipientName != null)
            {
                stream.WriteByte((byte)10);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.RecipientName));
            }

            if (instance.Header != null)
            {
                stream.WriteByte((byte)18);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Header));
            }

            if (instance.Body != null)
            {
                stream.WriteByte((byte)26);
                ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.Body));
            }

			// The MemoryStream taken from ProtocolParser.Stack above is returned here, leaving the
			// shared stack as it was.
			ProtocolParser.Stack.Push(ms1);
		}
		
		public static byte[] SerializeToBytes(RequestMailFromAllianceNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				RequestMailFromAllianceNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, RequestMailFromAllianceNetwork instance)
		{
			// SerializeToBytes runs first, so the byte count is known before the varint length is
			// written ahead of the body.
			byte[] protobuf = RequestMailFromAllianceNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	
	}
	
}
