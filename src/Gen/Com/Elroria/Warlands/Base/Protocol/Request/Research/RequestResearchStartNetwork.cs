/*
 * Carries ResearchLevelId as the only field of a protocol buffer message, field 1 as a varint, and
 * moves it between objects and bytes with the SilentOrbit ProtocolParser. Every reader overload
 * either allocates an instance or fills a supplied one. It then runs one of two loops, unbounded
 * to the end of the stream or bounded by a byte count, and the length-delimited reader first reads
 * that count as a varint. On the writing side, Serialize emits the field and the other writers
 * wrap its output in an array or behind a length prefix.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research
{
    /// <summary>
    /// Starts a new research with given id
    /// </summary>
    [global::System.Serializable]
    public class RequestResearchStartNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestResearchStartNetwork()
        {
        }

        /// <summary>
        /// The research
        /// </summary>
        public int ResearchLevelId { get; set; }


        /// <summary>
        /// Deserializes into the current object and returns it, so values not in buffer stay as
        /// they were.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        /// <summary>
        /// Requires the stream to end where the message ends, since the loop reads until no bytes
        /// remain.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Paired with SerializeLengthDelimited: a varint count comes first and reading stops after
        /// that many bytes.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork Deserialize(byte[] buffer)
        {
            var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }


        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance)
        {
            while (true)
            {
                // A -1 from ReadByte is end of input and the normal end of the message. With no
                // bytes at all, ResearchLevelId keeps its starting value, 0 on a new instance.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;

                switch (keyByte)
                {
                    // 8 is field 1 << 3 with wire type 0. The raw byte is compared so this field
                    // skips full key decoding, and if the field repeats, the last occurrence is
                    // kept.
                    case 8:
                        // The 64-bit varint is narrowed to int, so 08 80 01 decodes to 128.
                        instance.ResearchLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Any other first byte is handed to ReadKey, which completes the key and
                        // gives its field number and wire type.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        switch (field)
                        {
                            // Field 0 cannot appear in valid data, so the read is aborted.
                            case 0:
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                // Unknown fields are skipped by wire type instead of failing the
                                // whole message.
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }

            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance)
        {
            // Varint length prefix: 03 08 80 01 means three bytes of message follow.
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance)
        {
            // Taken once from Position before reading, so the stream must be able to report
            // Position. A length of 0 returns the instance unchanged.
            long endPosition = stream.Position + length;

            while (true)
            {
                if (stream.Position >= endPosition)
                {
                    // Equality is the only clean exit. If a value's bytes cross the limit, as with
                    // length 2 over 08 80 01, the position reaches 3 and the exception is thrown.
                    if (stream.Position == endPosition)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }

                int keyByte = stream.ReadByte();
                // End of stream inside the promised length is an error, not a normal finish.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.ResearchLevelId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// Writes field 1 without checking for 0, so even a default instance serializes to 08 00.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance)
        {
            System.IO.MemoryStream stream3 = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            //Research Level ID
            stream.WriteByte(8);
            // Casting int to ulong sign-extends negatives, so -1 takes ten varint bytes yet reads
            // back as -1.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchLevelId);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(stream3);
        }

        public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance)
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork.Serialize(memoryStream, instance);
                return memoryStream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork instance)
        {
            byte[] bytes = global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchStartNetwork.SerializeToBytes(instance);
            // The prefix holds the byte count of the already-built message, 3 for 08 80 01.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
