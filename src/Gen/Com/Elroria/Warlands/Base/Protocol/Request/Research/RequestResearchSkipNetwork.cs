/*
 * Wraps a single integer, ResearchXmlId, that travels as protocol buffer field 1 in varint form,
 * read and written through SilentOrbit's ProtocolParser. Reading comes in three shapes: to the end
 * of a stream or byte array, for a caller-given byte count, or after a varint length prefix. Each
 * shape can build a new instance or fill an existing one. Writing mirrors them: Serialize emits
 * the field, SerializeToBytes captures it in an array, and SerializeLengthDelimited adds the
 * prefix that DeserializeLengthDelimited expects.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research
{
    [global::System.Serializable]
    public class RequestResearchSkipNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestResearchSkipNetwork()
        {
        }

        /// <summary>
        /// xmlId of the research
        /// </summary>
        public int ResearchXmlId { get; set; }


        /// <summary>
        /// Reuses this object as the target, so fields not present in buffer are left as they were,
        /// and this is returned.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        /// <summary>
        /// Consumes the stream to its end, so only this message may remain in it.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads the varint length prefix first and then stops after that many bytes, leaving
        /// whatever follows for the caller.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork Deserialize(byte[] buffer)
        {
            var instance = new Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }


        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance)
        {
            while (true)
            {
                // The first byte of each key is read on its own. A result of -1 means no more
                // input and ends the loop normally, so an empty stream leaves ResearchXmlId at its
                // prior value.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;

                switch (keyByte)
                {
                    // Byte 8 is field 1 with wire type 0, the only field known here. Matching the
                    // raw byte avoids decoding the key, and a repeated field 1 leaves the last
                    // value in place.
                    case 8:
                        // ReadUInt64 decodes the varint and the cast keeps its low 32 bits, so 08
                        // 96 01 gives 150.
                        instance.ResearchXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Other bytes start a key that ReadKey finishes decoding, reading extra
                        // bytes for longer keys.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        switch (field)
                        {
                            case 0:
                                // A key with field number 0 cannot occur in valid protocol buffer
                                // data, so the stream is treated as broken.
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                // Fields this class does not know are stepped over by wire type,
                                // so a sender with more fields still works.
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }

            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance)
        {
            // The prefix is a varint byte count: with input 03 08 96 01 the length is 3 and the
            // message is 08 96 01.
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance)
        {
            // Computed once from Position, so the stream must support reading Position. A length
            // of 0 ends the loop before any byte is read.
            long endPosition = stream.Position + length;

            while (true)
            {
                if (stream.Position >= endPosition)
                {
                    // Only an exact landing on the limit is accepted. A varint that runs past the
                    // limit leaves the position beyond it and triggers the exception.
                    if (stream.Position == endPosition)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }

                int keyByte = stream.ReadByte();
                // Here the end of input is an error, since the length said more bytes belong to
                // the message.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.ResearchXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// Writes field 1 every time, even for 0, which produces 08 00.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance)
        {
            System.IO.MemoryStream stream3 = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            //ResearchXmlId
            stream.WriteByte(8);
            // A negative id cast to ulong is sign-extended, so it is written as a 10-byte varint
            // and read back intact by the cast to int.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ResearchXmlId);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(stream3);
        }

        public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance)
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork.Serialize(memoryStream, instance);
                return memoryStream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork instance)
        {
            byte[] bytes = global::Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research.RequestResearchSkipNetwork.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
