/*
 * Reads and writes the two-id demolish request. Deserialize decodes every key through ReadKey and
 * takes a field only when both its number and its wire type match. A field 1 or 2 sent with
 * another wire type is therefore skipped rather than misread as a varint. ToBytes writes both ids
 * every time.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
    /// <summary>
    /// Demolishes a single building: field 1 is the area id, field 2 the building id, both varints
    /// (the same layout as RequestRepairBuildingNetwork).
    /// </summary>
    [global::System.Serializable]
    public class RequestDemolishBuildingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public int AreaId { get; set; }

        public int BuildingId { get; set; }

        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        public static RequestDemolishBuildingNetwork Deserialize(byte[] buffer, RequestDemolishBuildingNetwork instance)
        {
            using (var stream = new System.IO.MemoryStream(buffer))
            {
                int keyByte;
                // Reading runs to the end of the buffer; an empty buffer leaves both ids as they
                // were, 0 on a new instance.
                while ((keyByte = stream.ReadByte()) != -1)
                {
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    if (key.Field == 1 && key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    else if (key.Field == 2 && key.WireType == SilentOrbit.ProtocolBuffers.Wire.Varint)
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    else
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                }
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            using (var stream = new System.IO.MemoryStream())
            {
                // Example: AreaId 3 and BuildingId 129 give 8, 3, 16, 129, 1, because 129 needs
                // two varint bytes.
                stream.WriteByte(8);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)AreaId);
                stream.WriteByte(16);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)BuildingId);
                return stream.ToArray();
            }
        }
    }
}
