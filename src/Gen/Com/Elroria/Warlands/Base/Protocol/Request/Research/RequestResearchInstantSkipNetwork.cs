/*
 * Holds one integer, ResearchLevelXmlId, and converts it to and from protocol buffer bytes as
 * field 1 in varint form, using the SilentOrbit ProtocolParser helpers. The Deserialize,
 * DeserializeLength and DeserializeLengthDelimited overloads either create a fresh instance or
 * fill one passed in. Each of them ends in one of two field loops: one reads until the stream runs
 * out, the other stops at a byte count. Serialize writes the field, SerializeToBytes and
 * SerializeLengthDelimited build on it, and the length-delimited writer and reader agree on a
 * varint length prefix.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research
{
    [global::System.Serializable]
    public class RequestResearchInstantSkipNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestResearchInstantSkipNetwork()
        {
        }

        /// <summary>
        /// Research level which will be skipped
        /// </summary>
        public int ResearchLevelXmlId { get; set; }


        /// <summary>
        /// Fills this same object rather than a new one, so a field missing from buffer keeps
        /// whatever value the object already had, and the object itself is returned.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        /// <summary>
        /// Parses until the stream has no more bytes, so the stream must contain this message and
        /// nothing after it, or the trailing bytes are read as further fields.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count in front of the message, as SerializeLengthDelimited writes
        /// it, and stops after that many bytes so later data in the stream stays unread.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork Deserialize(byte[] buffer)
        {
            var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }


        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance)
        {
            while (true)
            {
                // Each pass reads the first byte of the next key. A result of -1 means the stream
                // is exhausted, which is the only normal way out, so empty input returns the
                // instance unchanged, with 0 for a new one.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;

                switch (keyByte)
                {
                    // Byte 8 is the key of field 1 with wire type 0 (1 << 3 | 0), compared as a
                    // raw byte so this field needs no key decoding. If field 1 appears twice, the
                    // later value overwrites the earlier one.
                    case 8:
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits, so a negative id survives the round trip: -1 is sent as
                        // 0xFFFFFFFFFFFFFFFF and comes back as -1.
                        instance.ResearchLevelXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Any other byte begins a key that ReadKey decodes from that byte onward,
                        // reading more bytes for longer keys.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        switch (field)
                        {
                            case 0:
                                // Field number 0 is not allowed in protocol buffers, so seeing it
                                // means the reader is misaligned or the data is corrupt.
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                // Unknown fields are passed over according to their wire type, so
                                // a message carrying extra fields still parses.
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }

            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance)
        {
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance)
        {
            // The limit is fixed once from the current position, so the stream must expose
            // Position, as MemoryStream does. A length of 0 returns at once with the instance
            // untouched.
            long endPosition = stream.Position + length;

            while (true)
            {
                if (stream.Position >= endPosition)
                {
                    // The loop exits only when the position lands exactly on the limit.
                    // Overshooting means a value ran past it: with length 2 over 08 AC 02, the
                    // varint ends at position 3 and the exception is thrown.
                    if (stream.Position == endPosition)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }

                int keyByte = stream.ReadByte();
                // Unlike the unbounded loop, running out of bytes before the limit is an error
                // here because the length promised more.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.ResearchLevelXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        switch (field)
                        {
                            case 0:
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }

            return instance;
        }


        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        /// <summary>
        /// Field 1 is written unconditionally, even when it is 0, so the output is never empty: 0
        /// becomes 08 00 and 300 becomes 08 AC 02.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance)
        {
            System.IO.MemoryStream stream3 = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            //Research Level ID
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchLevelXmlId);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(stream3);
        }

        public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance)
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork.Serialize(memoryStream, instance);
                return memoryStream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork instance)
        {
            byte[] bytes = global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchInstantSkipNetwork.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
