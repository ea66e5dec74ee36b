/*
 * Serializes a one-field request carrying HeroEntityId as protocol buffers field 1, a varint. The
 * stream and byte-array Deserialize overloads all lead into three loops. One reads to the end of
 * the stream, one reads a varint length prefix and stops there, and one stops after a given number
 * of bytes. Serialize writes the single tag/value pair, SerializeToBytes collects it into an
 * array, and SerializeLengthDelimited prefixes that array with its length for readers that use
 * DeserializeLengthDelimited.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Movement
{
    using System;
    using System.IO;

    [global::System.Serializable]
    public class RequestWorldMapFleeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestWorldMapFleeNetwork() {}

        public int HeroEntityId { get; set; }

        /// <summary>
        /// Overwrites HeroEntityId on this instance only if the buffer contains field 1, then
        /// returns this instance.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestWorldMapFleeNetwork.Deserialize(buffer, this); }
        
        public static RequestWorldMapFleeNetwork Deserialize(Stream stream)
        {
            RequestWorldMapFleeNetwork instance = new RequestWorldMapFleeNetwork();
            RequestWorldMapFleeNetwork.Deserialize(stream, instance);
            return instance;
        }

        public static RequestWorldMapFleeNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestWorldMapFleeNetwork instance = new RequestWorldMapFleeNetwork();
            RequestWorldMapFleeNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestWorldMapFleeNetwork DeserializeLength(Stream stream, int length)
        {
            RequestWorldMapFleeNetwork instance = new RequestWorldMapFleeNetwork();
            RequestWorldMapFleeNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestWorldMapFleeNetwork Deserialize(byte[] buffer)
        {
            RequestWorldMapFleeNetwork instance = new RequestWorldMapFleeNetwork();
            using(var ms = new MemoryStream(buffer))
				RequestWorldMapFleeNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestWorldMapFleeNetwork Deserialize(byte[] buffer, RequestWorldMapFleeNetwork instance)
        {
            using(var ms = new MemoryStream(buffer))
				RequestWorldMapFleeNetwork.Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Keeps reading until ReadByte returns -1, so the stream must contain nothing after this
		/// message. If field 1 appears more than once, the last value is kept.
		/// </summary>
		public static RequestWorldMapFleeNetwork Deserialize(Stream stream, RequestWorldMapFleeNetwork instance)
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
                    // Tag 8 is field 1 with wire type 0: 1 << 3 = 8, then OR with 0.
                    case 8:
                    {
                        // The 64-bit varint is truncated to int, which undoes the sign extension
                        // Serialize applies to negative values.
                        instance.HeroEntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    default:
                    {
                        // Any other tag is read as a full key and its payload skipped according to
                        // its wire type, so the reader stays aligned on unknown or mistyped
                        // fields.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        // Field number 0 is never valid, so reading it means the stream is
                        // misaligned or corrupt.
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }

        public static RequestWorldMapFleeNetwork DeserializeLengthDelimited(Stream stream, RequestWorldMapFleeNetwork instance)
        {
            // The length prefix is relative to where the body starts. For example, a prefix of 2
            // read with Position then at 1 sets the end to 3, which is exactly 08 plus a one-byte
            // value.
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int num = stream.ReadByte();
                // Data ran out before the length the prefix promised.
                if(num == -1)
                    throw new EndOfStreamException();
                switch(num)
                {
                    case 8:
                    {
                        instance.HeroEntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
            // A field that crossed the stated end leaves Position past it, and the message is
            // refused.
            if(stream.Position != length)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }

        public static RequestWorldMapFleeNetwork DeserializeLength(Stream stream, int length, RequestWorldMapFleeNetwork instance)
        {
            // The end is computed from a length the caller passes, not one read from the stream. A
            // length of 0 reads nothing and returns the instance as it was.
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
                        instance.HeroEntityId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

		public static void Serialize(Stream stream, RequestWorldMapFleeNetwork instance)
        {
            // Always writes field 1, even when HeroEntityId is 0. For example, 0 encodes as 08 00
            // and 150 encodes as 08 96 01, because 150 needs two varint bytes.
            MemoryStream destination = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroEntityId);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(destination);
        }

        public static byte[] SerializeToBytes(RequestWorldMapFleeNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // Returns a copy of just the bytes written to the memory stream.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, RequestWorldMapFleeNetwork instance)
        {
            // The message is serialized before anything is written, because its byte count has to
            // come first.
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
