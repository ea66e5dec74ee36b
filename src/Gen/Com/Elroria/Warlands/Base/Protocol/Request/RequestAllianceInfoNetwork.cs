/*
 * Carries one alliance id in protocol buffer form, as field 1 with the varint wire type. It
 * produces the same bytes as the alliance members-info request, even though the two live in
 * different namespaces. Three read loops share one pattern: match tag byte 8, otherwise skip the
 * unknown key. They differ only in where they stop: end of stream, a caller-given length, or a
 * varint length prefix. On the write side, Serialize always emits the tag and value, and the array
 * and length-delimited helpers wrap its output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request
{
	[System.Serializable]
	public class RequestAllianceInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestAllianceInfoNetwork()
		{
		}
		
		/// <summary>
		/// Field 1, varint-encoded. It defaults to 0 when absent, and if the field appears more
		/// than once the later value overwrites the earlier.
		/// </summary>
		public int AllianceId { get; set; }

        /// <summary>
        /// The buffer is decoded into this instance, so values not found in the buffer remain as
        /// they were.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return RequestAllianceInfoNetwork.Deserialize(buffer, this);
        }

        public static RequestAllianceInfoNetwork Deserialize(Stream stream)
        {
            RequestAllianceInfoNetwork instance = new RequestAllianceInfoNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestAllianceInfoNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestAllianceInfoNetwork instance = new RequestAllianceInfoNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAllianceInfoNetwork DeserializeLength(Stream stream, int length)
        {
			RequestAllianceInfoNetwork instance = new RequestAllianceInfoNetwork();
			DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestAllianceInfoNetwork Deserialize(byte[] buffer)
        {
            RequestAllianceInfoNetwork instance = new RequestAllianceInfoNetwork();
            // Passing null throws ArgumentNullException from MemoryStream, while an empty array
            // yields AllianceId 0.
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceInfoNetwork Deserialize(byte[] buffer, RequestAllianceInfoNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceInfoNetwork Deserialize(Stream stream, RequestAllianceInfoNetwork instance)
        {
            // The loop reads to the end of the stream, so nothing after this message may share the
            // stream.
            while (true)
            {
                int num = stream.ReadByte();
                // Example: 08 7F is a single-byte varint giving 127, while 08 80 01 needs two
                // bytes to give 128.
                if (num == 8) { 
					// Narrowing the ulong to int keeps the low 32 bits under default unchecked
					// arithmetic. This reverses the sign extension done when a negative id was
					// written.
					instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
					continue; 
				}
                if (num == -1)
                {
	                break;
                }
                // Other keys belong to fields this type does not define. Skipping them rather than
                // failing keeps the reader compatible with longer messages.
                Key key = ProtocolParser.ReadKey((byte)num, stream);
                // A field number of 0 signals corrupt or misaligned input.
                if (key.Field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static RequestAllianceInfoNetwork DeserializeLengthDelimited(Stream stream, RequestAllianceInfoNetwork instance)
		{
			// The length prefix is added to the current Position to get the end offset. Example:
			// prefix 02 read at position 0 gives an end of 3, enough for 08 7F.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while(true)
			{
				if (stream.Position >= length)
				{
					// An exact match ends reading. Overshooting, as when prefix 02 precedes 08 80
					// 01, throws instead of accepting bytes beyond the message.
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
				// Reaching the end of the stream before the prefixed length has been used up
				// counts as truncated input.
				if(num == -1)
					throw new EndOfStreamException();
				Key key = ProtocolParser.ReadKey((byte)num, stream);
			    if (key.Field == 0)
			        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

        public static RequestAllianceInfoNetwork DeserializeLength(Stream stream, int length, RequestAllianceInfoNetwork instance)
        {
            // The caller provides the length in place of a prefix. Zero length returns immediately
            // without changing AllianceId.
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
        /// Writes the field even for id 0, giving 08 00. Id 128 gives 08 80 01.
        /// </summary>
        public static void Serialize(Stream stream, RequestAllianceInfoNetwork instance)
        {
			var msField = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
            // The cast to ulong sign-extends negatives, so an id of -5 becomes a ten-byte varint.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestAllianceInfoNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        public static void SerializeLengthDelimited(Stream stream, RequestAllianceInfoNetwork instance)
        {
            // The body is serialized first so its size is known. Id 127 is written as 02 08 7F.
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
	}
	
}
