/*
 * Encodes and decodes a request holding one alliance id as field 1 in protocol buffer varint form,
 * tag byte 8. Its byte layout matches RequestAcceptAllianceInviteNetwork, so bytes from either
 * class decode as the other. Decoding runs one of three tag loops that stop at end of stream, at a
 * caller-given length, or at a varint length prefix. All of them skip unknown keys and reject
 * field number 0. Serialize writes tag and value unconditionally, and the byte-array and
 * length-delimited writers are built on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Protocol.Request.Alliance
{
	[System.Serializable]
	public class RequestAllianceGetStateNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestAllianceGetStateNetwork()
		{
		}
		
		/// <summary>
		/// Field 1 in varint form. A message without it leaves the value at 0, and a repeated field
		/// keeps the last value read.
		/// </summary>
		public int AllianceToJoinId { get; set; }

        /// <summary>
        /// Reuses this object for the result, so an id set earlier survives a buffer that lacks
        /// field 1.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return RequestAllianceGetStateNetwork.Deserialize(buffer, this);
        }

        public static RequestAllianceGetStateNetwork Deserialize(Stream stream)
        {
            RequestAllianceGetStateNetwork instance = new RequestAllianceGetStateNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestAllianceGetStateNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestAllianceGetStateNetwork instance = new RequestAllianceGetStateNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAllianceGetStateNetwork DeserializeLength(Stream stream, int length)
        {
			RequestAllianceGetStateNetwork instance = new RequestAllianceGetStateNetwork();
			DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestAllianceGetStateNetwork Deserialize(byte[] buffer)
        {
            RequestAllianceGetStateNetwork instance = new RequestAllianceGetStateNetwork();
            // MemoryStream throws ArgumentNullException on a null array. An empty array produces
            // AllianceToJoinId 0.
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceGetStateNetwork Deserialize(byte[] buffer, RequestAllianceGetStateNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceGetStateNetwork Deserialize(Stream stream, RequestAllianceGetStateNetwork instance)
        {
            // Ends only at end of stream, so trailing bytes from another message in the same
            // stream would be parsed as part of this one.
            while (true)
            {
                int num = stream.ReadByte();
                // Example: 08 E8 07 takes this branch, and the varint decodes to 0x68 + (7 << 7) =
                // 1000.
                if (num == 8) { 
					// The default unchecked cast drops the upper 32 bits, so a sign-extended
					// negative value round-trips to its original int.
					instance.AllianceToJoinId = (int)ProtocolParser.ReadUInt64(stream);
					continue; 
				}
                if (num == -1)
                {
	                break;
                }
                // Keys for other fields are decoded and their payloads skipped, so extra fields do
                // not stop the read.
                Key key = ProtocolParser.ReadKey((byte)num, stream);
                // Zero is not a valid field number, so the read aborts.
                if (key.Field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static RequestAllianceGetStateNetwork DeserializeLengthDelimited(Stream stream, RequestAllianceGetStateNetwork instance)
		{
			// Converts the varint length prefix into an absolute end offset, which requires a
			// stream with a readable Position. Example: prefix 03 at position 0 gives an end of 4.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while(true)
			{
				if (stream.Position >= length)
				{
					// Ending exactly on the offset completes the message. Ending past it means the
					// data and the prefix disagree, e.g. prefix 02 before 08 E8 07.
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
				// End of stream before the prefixed size is reached means missing bytes.
				if(num == -1)
					throw new EndOfStreamException();
				Key key = ProtocolParser.ReadKey((byte)num, stream);
			    if (key.Field == 0)
			        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

        public static RequestAllianceGetStateNetwork DeserializeLength(Stream stream, int length, RequestAllianceGetStateNetwork instance)
        {
            // Uses a length the caller already knows instead of a prefix. A length of 0 returns
            // the instance as it was.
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
        /// The field is always emitted, so id 0 becomes 08 00 and id 1000 becomes 08 E8 07.
        /// </summary>
        public static void Serialize(Stream stream, RequestAllianceGetStateNetwork instance)
        {
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
            // Negative ids are sign-extended by the ulong cast and take ten varint bytes.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceToJoinId);
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestAllianceGetStateNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        public static void SerializeLengthDelimited(Stream stream, RequestAllianceGetStateNetwork instance)
        {
            // The body is built before the prefix because the prefix is its length. Id 1000
            // becomes 03 08 E8 07.
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
	}
	
}
