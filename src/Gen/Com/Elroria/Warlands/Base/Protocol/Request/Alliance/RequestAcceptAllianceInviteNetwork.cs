/*
 * Converts a request that carries one alliance id to and from protocol buffer bytes. The id
 * travels as tag byte 8 (field number 1, varint wire type) followed by the value as a varint. The
 * static Deserialize overloads differ only in where the bytes come from and where reading stops:
 * at end of stream, after a length the caller gives, or after a varint length prefix. Each of them
 * fills the instance through the same tag loop. Serialize writes the field, SerializeToBytes wraps
 * it in a MemoryStream, and SerializeLengthDelimited puts the byte count in front of that result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
	[System.Serializable]
	public class RequestAcceptAllianceInviteNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestAcceptAllianceInviteNetwork()
		{
		}
		
		/// <summary>
		/// Carried as field 1. It stays 0 when the input has no such field, and when the field
		/// repeats the last occurrence wins.
		/// </summary>
		public int AllianceToJoinId { get; set; }

        /// <summary>
        /// Fills this object instead of a new one, so a buffer without field 1 leaves the current
        /// AllianceToJoinId in place.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return RequestAcceptAllianceInviteNetwork.Deserialize(buffer, this);
        }

        public static RequestAcceptAllianceInviteNetwork Deserialize(Stream stream)
        {
            RequestAcceptAllianceInviteNetwork instance = new RequestAcceptAllianceInviteNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestAcceptAllianceInviteNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestAcceptAllianceInviteNetwork instance = new RequestAcceptAllianceInviteNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAcceptAllianceInviteNetwork DeserializeLength(Stream stream, int length)
        {
			RequestAcceptAllianceInviteNetwork instance = new RequestAcceptAllianceInviteNetwork();
			DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestAcceptAllianceInviteNetwork Deserialize(byte[] buffer)
        {
            RequestAcceptAllianceInviteNetwork instance = new RequestAcceptAllianceInviteNetwork();
            // MemoryStream throws ArgumentNullException for a null buffer. An empty buffer gives
            // an instance with AllianceToJoinId 0.
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAcceptAllianceInviteNetwork Deserialize(byte[] buffer, RequestAcceptAllianceInviteNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAcceptAllianceInviteNetwork Deserialize(Stream stream, RequestAcceptAllianceInviteNetwork instance)
        {
            // Reads until ReadByte reports end of stream, so everything left in the stream is
            // treated as this one message.
            while (true)
            {
                int num = stream.ReadByte();
                // Example: the bytes 08 AC 02 take this branch, and ReadUInt64 decodes AC 02 as
                // 0x2C + (2 << 7) = 300.
                if (num == 8) { 
					// The 64-bit value is narrowed to int, which keeps its low 32 bits in the
					// default unchecked context. A negative id that was written as a ten-byte
					// varint therefore comes back unchanged.
					instance.AllianceToJoinId = (int)ProtocolParser.ReadUInt64(stream);
					continue; 
				}
                if (num == -1)
                {
	                break;
                }
                // Any other byte starts the key of a field this message does not define. The key
                // is decoded and its value skipped so that later field-1 entries can still be
                // read.
                Key key = ProtocolParser.ReadKey((byte)num, stream);
                // Field number 0 is never valid, so reaching it means the stream is misaligned or
                // corrupt.
                if (key.Field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static RequestAcceptAllianceInviteNetwork DeserializeLengthDelimited(Stream stream, RequestAcceptAllianceInviteNetwork instance)
		{
			// Reads the varint length prefix and turns it into an absolute end position, which
			// requires a stream that supports Position. Example: prefix 03 read at position 0
			// leaves Position at 1 and the limit at 4.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while(true)
			{
				if (stream.Position >= length)
				{
					// Stopping exactly on the limit ends the message. Passing it means a field ran
					// across the boundary: prefix 02 followed by 08 AC 02 leaves Position at 4,
					// past the limit of 3.
					if (stream.Position == length)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int num = stream.ReadByte();
                if (num == 8) { 
					instance.AllianceToJoinId = (int)ProtocolParser.ReadUInt64(stream);
					continue; 
				}
				// Unlike plain Deserialize, reaching end of stream before the limit is an error,
				// because the prefix promised more bytes.
				if(num == -1)
					throw new EndOfStreamException();
				Key key = ProtocolParser.ReadKey((byte)num, stream);
			    if (key.Field == 0)
			        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

        public static RequestAcceptAllianceInviteNetwork DeserializeLength(Stream stream, int length, RequestAcceptAllianceInviteNetwork instance)
        {
            // Same bounded loop as DeserializeLengthDelimited, but the caller supplies the byte
            // count instead of a prefix. A length of 0 returns the instance untouched.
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
					instance.AllianceToJoinId = (int)ProtocolParser.ReadUInt64(stream);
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
        /// Always writes the field, even when it is 0. The default instance serializes to the two
        /// bytes 08 00, and AllianceToJoinId 300 serializes to 08 AC 02.
        /// </summary>
        public static void Serialize(Stream stream, RequestAcceptAllianceInviteNetwork instance)
        {
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
            // Casting a negative int to ulong sign-extends it, so -1 is written as a ten-byte
            // varint.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceToJoinId);
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestAcceptAllianceInviteNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        public static void SerializeLengthDelimited(Stream stream, RequestAcceptAllianceInviteNetwork instance)
        {
            // Serializes into a temporary array first because the prefix needs the byte count. For
            // example, id 300 gives 03 08 AC 02, which DeserializeLengthDelimited reads back.
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
	}
	
}
