/*
 * Holds a single MapId and converts it to and from protocol buffers bytes as field 1, a varint.
 * Callers can decode from a byte array, from a stream read to its end, from a stream with a varint
 * length prefix, or from a stream region of known length; each path ends in one of three loops.
 * Encoding goes through Serialize, which SerializeToBytes and SerializeLengthDelimited both call.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap
{
    using System;
    using System.IO;

    [global::System.Serializable]
    public class RequestWorldMapFirstViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestWorldMapFirstViewNetwork() {}

        public int MapId { get; set; }

        /// <summary>
        /// Loads MapId from the buffer into this instance. The previous value stays if the buffer
        /// has no field 1.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestWorldMapFirstViewNetwork.Deserialize(buffer, this); }
        
        public static RequestWorldMapFirstViewNetwork Deserialize(Stream stream)
        {
            RequestWorldMapFirstViewNetwork instance = new RequestWorldMapFirstViewNetwork();
            RequestWorldMapFirstViewNetwork.Deserialize(stream, instance);
            return instance;
        }

        public static RequestWorldMapFirstViewNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestWorldMapFirstViewNetwork instance = new RequestWorldMapFirstViewNetwork();
            RequestWorldMapFirstViewNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestWorldMapFirstViewNetwork DeserializeLength(Stream stream, int length)
        {
            RequestWorldMapFirstViewNetwork instance = new RequestWorldMapFirstViewNetwork();
            RequestWorldMapFirstViewNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestWorldMapFirstViewNetwork Deserialize(byte[] buffer)
        {
            RequestWorldMapFirstViewNetwork instance = new RequestWorldMapFirstViewNetwork();
            // The buffer is decoded to its end as a single message.
            using(var ms = new MemoryStream(buffer))
				RequestWorldMapFirstViewNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestWorldMapFirstViewNetwork Deserialize(byte[] buffer, RequestWorldMapFirstViewNetwork instance)
        {
            using(var ms = new MemoryStream(buffer))
				RequestWorldMapFirstViewNetwork.Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Returns only when the stream is exhausted, so this suits a stream that holds nothing but
		/// this message. A repeated MapId keeps its last occurrence.
		/// </summary>
		public static RequestWorldMapFirstViewNetwork Deserialize(Stream stream, RequestWorldMapFirstViewNetwork instance)
        {
            while (true)
            {
                int num = stream.ReadByte();
                if(num == -1)
                {
                    break;
                }
                switch(num)
                {
                    // 8 is the tag for field 1 with wire type 0 (varint).
                    case 8:
                    {
                        // The value is read as an unsigned 64-bit varint and cast to int. A
                        // negative MapId written with ten sign-extended bytes therefore reads back
                        // unchanged.
                        instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    default:
                    {
                        // Unmatched tags are decoded as a full key, possibly several bytes long,
                        // and their payloads are skipped. A sender that adds fields can then still
                        // be read.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        // Zero is not a legal field number, so the data cannot be parsed further.
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }

        public static RequestWorldMapFirstViewNetwork DeserializeLengthDelimited(Stream stream, RequestWorldMapFirstViewNetwork instance)
        {
            // The prefix gives the body size in bytes, and adding Position turns it into an
            // absolute stop point. A prefix of 0 leaves MapId untouched.
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int num = stream.ReadByte();
                // The stream ended before reaching the stop point.
                if(num == -1)
                    throw new EndOfStreamException();
                switch(num)
                {
                    case 8:
                    {
                        instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    default:
                    {
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }
            // Parsing always finishes the current value, so landing past the stop point means the
            // last field ran over the declared size.
            if(stream.Position != length)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }

        public static RequestWorldMapFirstViewNetwork DeserializeLength(Stream stream, int length, RequestWorldMapFirstViewNetwork instance)
        {
            // Uses a length the caller passes instead of reading a prefix. If the length is
            // negative, the loop does not run and the position check throws.
            long length3 = stream.Position + (long)length;

            while(stream.Position < length3)
            {
                int num = stream.ReadByte();
                if(num == -1)
                    throw new System.IO.EndOfStreamException();
                switch(num)
                {
                    case 8:
                    {
                        instance.MapId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    default:
                    {
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }
            if(stream.Position != length3)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }

        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

		public static void Serialize(Stream stream, RequestWorldMapFirstViewNetwork instance)
        {
            // MapId is written even when it is 0, so a message is never empty. For example, MapId
            // 1 gives 08 01.
            MemoryStream destination = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.MapId);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(destination);
        }

        public static byte[] SerializeToBytes(RequestWorldMapFirstViewNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // The returned array is a copy sized to the bytes written.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, RequestWorldMapFirstViewNetwork instance)
        {
            // For MapId 1, this writes 02 08 01: the one-byte varint length 2 followed by the
            // two-byte body.
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
