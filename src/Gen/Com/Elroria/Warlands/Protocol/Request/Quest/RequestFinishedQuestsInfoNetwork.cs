/*
 * Handles a request that carries no data. DeserializeLength walks the given byte range and skips
 * every field it finds. It still rejects field number 0 and reads that end past the range. ToBytes
 * always returns an empty array.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Quest
{
    /// <summary>
    /// Asks which quests are finished, when the location is entered. The message has no fields:
    /// its command id says it all.
    /// </summary>
    [global::System.Serializable]
    public class RequestFinishedQuestsInfoNetwork : IProtoBuf
    {
        public IProtoBuf ToObject(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static RequestFinishedQuestsInfoNetwork DeserializeLength(Stream stream, int length, RequestFinishedQuestsInfoNetwork instance)
        {
            long limit = stream.Position + length;
            // An empty buffer never enters the loop.
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                var pair = ProtocolParser.ReadKey((byte)key, stream);
                if (pair.Field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, pair);
            }
            if (stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }

        public byte[] ToBytes()
        {
            // Skipped fields are not stored, so this stays empty even after a non-empty buffer has
            // been read.
            return new byte[0];
        }
    }
}
