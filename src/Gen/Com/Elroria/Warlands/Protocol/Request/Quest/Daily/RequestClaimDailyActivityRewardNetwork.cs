/*
 * Reads and writes the daily activity reward claim, a message with one varint field. ToObject and
 * DeserializeLengthDelimited both end in DeserializeLength. The first uses the buffer length as
 * the limit, and the second uses a byte count read from the stream. Serialize writes the step even
 * when it is zero, and ToBytes returns it without a prefix.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Quest.Daily
{
    /// <summary>
    /// Claims the reward of the next daily activity step. Fields: 1 the step claimed.
    /// </summary>
    [global::System.Serializable]
    public class RequestClaimDailyActivityRewardNetwork : IProtoBuf
    {
        /// <summary>
        /// Gets or Sets RewardsStep
        /// </summary>
        public int RewardsStep { get; set; }

        public IProtoBuf ToObject(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static RequestClaimDailyActivityRewardNetwork DeserializeLengthDelimited(Stream stream)
        {
            return DeserializeLengthDelimited(stream, new RequestClaimDailyActivityRewardNetwork());
        }

        /// <summary>
        /// Reads into the given instance: fields that come again overwrite, repeated ones are added.
        /// </summary>
        public static RequestClaimDailyActivityRewardNetwork DeserializeLengthDelimited(Stream stream, RequestClaimDailyActivityRewardNetwork instance)
        {
            int length = (int)ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, length, instance);
        }

        public static RequestClaimDailyActivityRewardNetwork DeserializeLength(Stream stream, int length, RequestClaimDailyActivityRewardNetwork instance)
        {
            long limit = stream.Position + length;
            while (true)
            {
                // Stopping exactly on the limit ends the read, while landing beyond it means the
                // last value crossed the message boundary, so it throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                // An empty message leaves RewardsStep unchanged, 0 on a new instance.
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                switch (key)
                {
                    case 8:
                        instance.RewardsStep = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Unknown fields are skipped and not kept.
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

        public static void Serialize(Stream stream, RequestClaimDailyActivityRewardNetwork instance)
        {
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardsStep);
        }
    }
}
