/*
 * Reads and writes a request whose only payload is an alliance id, stored in protocol buffer form
 * as field 1 with varint encoding (tag byte 8). Reading goes through one of three tag loops: to
 * end of stream, up to a caller-given byte count, or up to a varint length prefix read first. The
 * byte-array and parameterless overloads only create the instance or the MemoryStream and then
 * delegate to those loops. Writing mirrors this: Serialize emits tag and value, and the other
 * write methods build on its output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
	[System.Serializable]
	public class RequestAllianceMembersInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestAllianceMembersInfoNetwork()
		{
		}
		
		/// <summary>
		/// Field 1 on the wire. It is left at 0 if the message does not contain it.
		/// </summary>
		public int AllianceId { get; set; }

        /// <summary>
        /// Deserializes into the current object, so any value not present in the buffer is kept
        /// from before.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return RequestAllianceMembersInfoNetwork.Deserialize(buffer, this);
        }

        public static RequestAllianceMembersInfoNetwork Deserialize(Stream stream)
        {
            RequestAllianceMembersInfoNetwork instance = new RequestAllianceMembersInfoNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestAllianceMembersInfoNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestAllianceMembersInfoNetwork instance = new RequestAllianceMembersInfoNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAllianceMembersInfoNetwork DeserializeLength(Stream stream, int length)
        {
			RequestAllianceMembersInfoNetwork instance = new RequestAllianceMembersInfoNetwork();
			DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestAllianceMembersInfoNetwork Deserialize(byte[] buffer)
        {
            RequestAllianceMembersInfoNetwork instance = new RequestAllianceMembersInfoNetwork();
            // A null array makes the MemoryStream constructor throw ArgumentNullException. A
            // zero-length array returns an instance with AllianceId 0.
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceMembersInfoNetwork Deserialize(byte[] buffer, RequestAllianceMembersInfoNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceMembersInfoNetwork Deserialize(Stream stream, RequestAllianceMembersInfoNetwork instance)
        {
            // The loop has no byte limit and ends only when the stream is exhausted, so this
            // overload expects the stream to hold nothing but this message.
            while (true)
            {
                int num = stream.ReadByte();
                // The tag is tested before the end-of-stream check. Example: 08 96 01 sets
                // AllianceId to 150, because 0x16 + (1 << 7) = 150.
                if (num == 8) { 
					// Only the low 32 bits of the decoded 64-bit varint are kept (default
					// unchecked cast), so a sign-extended negative id round-trips.
					instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
					continue; 
				}
                if (num == -1)
                {
	                break;
                }
                // Unrecognised tags are decoded into a Key and their payload skipped, which lets
                // the message tolerate fields it does not define.
                Key key = ProtocolParser.ReadKey((byte)num, stream);
                // A zero field number cannot occur in valid protocol buffer data, so decoding
                // stops with an exception.
                if (key.Field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static RequestAllianceMembersInfoNetwork DeserializeLengthDelimited(Stream stream, RequestAllianceMembersInfoNetwork instance)
		{
			// The prefix gives the size of the body. Adding the current Position turns it into an
			// end offset, e.g. prefix 03 at position 10 leaves Position 11 and end 14.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while(true)
			{
				if (stream.Position >= length)
				{
					// Exact arrival at the end finishes the message. Overshooting, for example
					// when a varint extends past the prefixed size, is reported as a format error.
					if (stream.Position == length)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int num = stream.ReadByte();
                if (num == 8) { 
					instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
					continue; 
				}
				// Running out of bytes before the prefixed size is reached means the input was
				// truncated.
				if(num == -1)
					throw new EndOfStreamException();
				Key key = ProtocolParser.ReadKey((byte)num, stream);
			    if (key.Field == 0)
			        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

        public static RequestAllianceMembersInfoNetwork DeserializeLength(Stream stream, int length, RequestAllianceMembersInfoNetwork instance)
        {
            // The caller states how many bytes belong to the message. With length 0 the loop exits
            // at once and AllianceId keeps its prior value.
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
                int num = stream.ReadByte();
                if (num == 8) { 
					instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
					continue; 
				}
                if (num == -1)
                    throw new EndOfStreamException();
                Key key = ProtocolParser.ReadKey((byte)num, stream);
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
		
        /// <summary>
        /// The field is written unconditionally, so an id of 0 still produces 08 00 and an id of
        /// 150 produces 08 96 01.
        /// </summary>
        public static void Serialize(Stream stream, RequestAllianceMembersInfoNetwork instance)
        {
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
            // A negative id is sign-extended by the ulong cast and therefore occupies ten varint
            // bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestAllianceMembersInfoNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        public static void SerializeLengthDelimited(Stream stream, RequestAllianceMembersInfoNetwork instance)
        {
            // The body is built first so its length can go in front. Id 150 becomes 03 08 96 01 on
            // the stream.
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
	}
	
}
