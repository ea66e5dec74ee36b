/*
 * Reads and writes a protocol-buffer message that has no fields. Reading walks the given number of
 * bytes from the stream and skips every field it finds, and writing produces no bytes. ToObject
 * reads a whole buffer into this same object through DeserializeLength.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Tax
{
    /// <summary>
    /// Asks to collect the taxes of the treasury. The message has no fields: its command id says
    /// it all.
    /// </summary>
    [global::System.Serializable]
    public class RequestCollectTaxesNetwork : IProtoBuf
    {
        public IProtoBuf ToObject(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static RequestCollectTaxesNetwork DeserializeLength(Stream stream, int length, RequestCollectTaxesNetwork instance)
        {
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                var pair = ProtocolParser.ReadKey((byte)key, stream);
                // Field number 0 is not valid in the wire format, so a key that decodes to it
                // means the reader is no longer on a field boundary.
                if (pair.Field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, pair);
            }
            // SkipKey can move past the limit when a field's declared length runs beyond it. The
            // loop then stops, and this check reports the overrun.
            if (stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            return instance;
        }

        public byte[] ToBytes()
        {
            return new byte[0];
        }
    }
}
