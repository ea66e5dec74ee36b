/*
 * Handles a request with no fields of its own: serializing it produces no bytes, and reading it
 * only walks past whatever keys the input holds. The read paths still follow the same three
 * stopping rules as the other request types: end of stream, a caller-given byte count, or a varint
 * length prefix. Because of that, a message with extra fields can be consumed without losing
 * alignment in the surrounding stream. The byte-array and parameterless overloads delegate to
 * those stream loops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;


namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
	[System.Serializable]
	public class RequestAllianceWarOverviewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// The type carries no data, so every instance is interchangeable once constructed.
		/// </summary>
		public RequestAllianceWarOverviewNetwork()
		{
		}

        /// <summary>
        /// Returns this same object after reading the buffer. Since there are no fields, reading
        /// has no effect on the instance.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return RequestAllianceWarOverviewNetwork.Deserialize(buffer, this);
        }

        public static RequestAllianceWarOverviewNetwork Deserialize(Stream stream)
        {
            RequestAllianceWarOverviewNetwork instance = new RequestAllianceWarOverviewNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestAllianceWarOverviewNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestAllianceWarOverviewNetwork instance = new RequestAllianceWarOverviewNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAllianceWarOverviewNetwork DeserializeLength(Stream stream, int length)
        {
			RequestAllianceWarOverviewNetwork instance = new RequestAllianceWarOverviewNetwork();
			DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestAllianceWarOverviewNetwork Deserialize(byte[] buffer)
        {
            RequestAllianceWarOverviewNetwork instance = new RequestAllianceWarOverviewNetwork();
            // An empty array ends the loop at once. A null array throws ArgumentNullException from
            // MemoryStream.
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceWarOverviewNetwork Deserialize(byte[] buffer, RequestAllianceWarOverviewNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static RequestAllianceWarOverviewNetwork Deserialize(Stream stream, RequestAllianceWarOverviewNetwork instance)
        {
            // There is no field to match, so every byte read here is either end of stream or the
            // start of a key to skip.
            while (true)
            {
                int num = stream.ReadByte();
                if (num == -1)
                {
	                break;
                }
                // Each key is decoded and its value skipped. Example: the bytes 08 05 are read as
                // field 1 with a varint value and discarded.
                Key key = ProtocolParser.ReadKey((byte)num, stream);
                // Field 0 is not a legal field number, so the data is treated as broken.
                if (key.Field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static RequestAllianceWarOverviewNetwork DeserializeLengthDelimited(Stream stream, RequestAllianceWarOverviewNetwork instance)
		{
			// The prefix for this message is normally 0, which makes the limit equal to the
			// current Position so the loop ends on its first check.
			long length = ProtocolParser.ReadUInt32(stream);
			length += stream.Position;
			while(true)
			{
				if (stream.Position >= length)
				{
					// If a skipped field runs beyond the prefixed size, Position ends up past the
					// limit and the read fails instead of quietly continuing.
					if (stream.Position == length)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
				int num = stream.ReadByte();
				// Hitting end of stream while the prefix still claims more bytes is reported as
				// EndOfStreamException.
				if(num == -1)
					throw new EndOfStreamException();
				Key key = ProtocolParser.ReadKey((byte)num, stream);
			    if (key.Field == 0)
			        throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

        public static RequestAllianceWarOverviewNetwork DeserializeLength(Stream stream, int length, RequestAllianceWarOverviewNetwork instance)
        {
            // Bounded by the caller's length. Any bytes in that range are skipped field by field
            // until the limit is reached exactly.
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
        /// Writes nothing to the stream, so the encoded form of this message is empty.
        /// </summary>
        public static void Serialize(Stream stream, RequestAllianceWarOverviewNetwork instance)
        {
			var msField = ProtocolParser.Stack.Pop();
			ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(RequestAllianceWarOverviewNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				// Because Serialize emits nothing, ToBytes and this method return a zero-length
				// array.
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        public static void SerializeLengthDelimited(Stream stream, RequestAllianceWarOverviewNetwork instance)
        {
            // The body is empty, so the stream receives only the single prefix byte 00.
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
	}
	
}
