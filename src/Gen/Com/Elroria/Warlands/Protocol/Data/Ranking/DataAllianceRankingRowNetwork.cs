/*
 * Converts one alliance ranking row to and from protocol buffer bytes. ToObject reads a whole
 * buffer through DeserializeLength, using the buffer length as the limit.
 * DeserializeLengthDelimited first reads a varint byte count from the stream and then hands over
 * to the same method. Serialize writes every int field, even at zero, but writes the name only
 * when it is non-null, and ToBytes returns that output without a length prefix.
 */
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Ranking
{
    /// <summary>
    /// One alliance in a ranking: the alliance half of DataPlayerRankingRowNetwork, with the same field numbers.
    /// Fields: 1 rank, 2 alliance id, 3 alliance name, 4 faction id, 5 sort value.
    /// </summary>
    [global::System.Serializable]
    public class DataAllianceRankingRowNetwork : IProtoBuf
    {
        /// <summary>
        /// Gets or Sets Rank
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// Gets or Sets AllianceId
        /// </summary>
        public int AllianceId { get; set; }

        /// <summary>
        /// Gets or Sets AllianceName
        /// </summary>
        public string AllianceName { get; set; }

        /// <summary>
        /// Gets or Sets FactionId
        /// </summary>
        public int FactionId { get; set; }

        /// <summary>
        /// Gets or Sets SortValue
        /// </summary>
        public int SortValue { get; set; }

        public IProtoBuf ToObject(byte[] buffer)
        {
            // No length prefix is expected here, because the whole buffer is one message.
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static DataAllianceRankingRowNetwork DeserializeLengthDelimited(Stream stream)
        {
            return DeserializeLengthDelimited(stream, new DataAllianceRankingRowNetwork());
        }

        /// <summary>
        /// Reads into the given instance: fields that come again overwrite, repeated ones are added.
        /// </summary>
        public static DataAllianceRankingRowNetwork DeserializeLengthDelimited(Stream stream, DataAllianceRankingRowNetwork instance)
        {
            int length = (int)ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, length, instance);
        }

        public static DataAllianceRankingRowNetwork DeserializeLength(Stream stream, int length, DataAllianceRankingRowNetwork instance)
        {
            long limit = stream.Position + length;
            while (true)
            {
                // The limit is checked before each key. Reaching it exactly ends the message;
                // landing past it means the last value crossed the message boundary, so it throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                switch (key)
                {
                    // Keys 8, 16, 32 and 40 are fields 1, 2, 4 and 5 as varints, and key 26 is
                    // field 3 as a length-delimited UTF-8 string; a field that arrives twice
                    // simply overwrites the earlier value.
                    case 8:
                        instance.Rank = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 26:
                        instance.AllianceName = ProtocolParser.ReadString(stream);
                        continue;
                    case 32:
                        instance.FactionId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.SortValue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Unknown fields are skipped and not stored, so a read followed by ToBytes
                        // drops them.
                        var pair = ProtocolParser.ReadKey((byte)key, stream);
                        if (pair.Field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, this);
                return ms.ToArray();
            }
        }

        public static void Serialize(Stream stream, DataAllianceRankingRowNetwork instance)
        {
            // Example: Rank 1, AllianceId 7, a null name, FactionId 2 and SortValue 300 give 8, 1,
            // 16, 7, 32, 2, 40, 172, 2, because 300 takes two varint bytes.
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Rank);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
            // A null name writes nothing and reads back as null, while an empty string is written
            // as key 26 with length 0.
            if (instance.AllianceName != null)
            {
                stream.WriteByte(26);
                ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.AllianceName));
            }
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
            stream.WriteByte(40);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.SortValue);
        }
    }
}
