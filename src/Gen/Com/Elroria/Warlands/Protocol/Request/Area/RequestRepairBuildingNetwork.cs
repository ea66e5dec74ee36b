/*
 * Carries two integers, AreaId as protocol buffer field 1 and BuildingId as field 2, both varints,
 * and converts them to and from bytes with the SilentOrbit ProtocolParser. The reader overloads
 * create or fill an instance and then run one of two loops: one reads to the end of the stream,
 * the other is bounded by a byte count. The bounded loop is also used after a varint length
 * prefix. Both loops accept the two fields in any order and skip unknown ones. Serialize writes
 * AreaId then BuildingId, and the byte-array and length-prefixed writers wrap it.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
    /// <summary>
    /// Repairs a single building
    /// </summary>
    [global::System.Serializable]
    public class RequestRepairBuildingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestRepairBuildingNetwork()
        {
        }

        /// <summary>
        /// Which area
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// Building to repair
        /// </summary>
        public int BuildingId { get; set; }


        /// <summary>
        /// Parses into this object and returns it, so a field absent from buffer keeps its current
        /// value: the bytes 10 05 alone change BuildingId to 5 and leave AreaId as it was.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        /// <summary>
        /// Reads until the stream is exhausted, so nothing but this message may follow in it.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads a varint byte count first, as SerializeLengthDelimited writes it, then exactly
        /// that many bytes.
        /// </summary>
        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork Deserialize(byte[] buffer)
        {
            var instance = new Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork Deserialize(byte[] buffer, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }


        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork Deserialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance)
        {
            while (true)
            {
                // A -1 from ReadByte means the input is finished, which is the normal end, so an
                // empty stream returns the instance with both ids unchanged.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;

                switch (keyByte)
                {
                    // 8 is field 1 (AreaId) with wire type 0. Keys are matched as raw bytes, and
                    // because each case just assigns, a repeated field keeps its last value.
                    case 8:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // 16 is field 2 (BuildingId) with wire type 0, from 2 << 3 | 0.
                    case 16:
                        // ReadUInt64 decodes the varint and the int cast keeps the low 32 bits, so
                        // a negative id written sign-extended comes back unchanged.
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Other bytes begin a key that ReadKey completes, including keys longer
                        // than one byte.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        switch (field)
                        {
                            case 0:
                                // Field number 0 is invalid in protocol buffers and means the data
                                // is misaligned or corrupt.
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                // Unknown fields are skipped by wire type, so extra fields from a
                                // sender do not break parsing.
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        continue;
                }
            }

            return instance;
        }

        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork DeserializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance)
        {
            // The input 04 08 03 10 05 gives length 4 and the message 08 03 10 05, which is AreaId
            // 3 and BuildingId 5.
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, (int)length, instance);
        }

        public static Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork DeserializeLength(System.IO.Stream stream, int length, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance)
        {
            // Fixed once from Position, which the stream must support. A length of 0 ends the loop
            // at once.
            long endPosition = stream.Position + length;

            while (true)
            {
                if (stream.Position >= endPosition)
                {
                    // Stopping requires an exact match. A value crossing the limit, as with length
                    // 3 over 08 03 10 05, leaves the position at 4 and throws.
                    if (stream.Position == endPosition)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }

                int keyByte = stream.ReadByte();
                // Running out of input before the limit is an error, because the length promised
                // more bytes.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// Both fields are written every time, AreaId first, even when 0. AreaId 3 and BuildingId 5
        /// give 08 03 10 05, and a default instance gives 08 00 10 00.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance)
        {
            System.IO.MemoryStream stream3 = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            //Area id
            stream.WriteByte(8);
            // A negative int cast to ulong is sign-extended and so takes ten varint bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);

            //Building id
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildingId);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(stream3);
        }

        public static byte[] SerializeToBytes(Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance)
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork.Serialize(memoryStream, instance);
                return memoryStream.ToArray();
            }
        }

        public static void SerializeLengthDelimited(System.IO.Stream stream, Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork instance)
        {
            // The message is serialized first so its byte count can be written as the varint
            // prefix ahead of it.
            byte[] bytes = global::Gen.Com.Elroria.Warlands.Protocol.Request.Area.RequestRepairBuildingNetwork.SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
