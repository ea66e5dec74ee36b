/*
 * Wire message for one mail body. ToBytes and Serialize write it, and ToObject or the
 * DeserializeLength overloads read it back into an instance, field by field, until the given byte
 * count is used up.
 */
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Data.Player.Mail
{
    /// <summary>
    /// The body of one mail, asked for when a mail is opened. Fields: 1 mail id, 2 body text.
    /// </summary>
    [global::System.Serializable]
    public class DataMailBodyNetwork : IProtoBuf
    {
        /// <summary>
        /// Gets or Sets MailId
        /// </summary>
        public int MailId { get; set; }

        /// <summary>
        /// Gets or Sets Body
        /// </summary>
        public string Body { get; set; }

        public IProtoBuf ToObject(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static DataMailBodyNetwork DeserializeLengthDelimited(Stream stream)
        {
            return DeserializeLengthDelimited(stream, new DataMailBodyNetwork());
        }

        /// <summary>
        /// Reads into the given instance: fields that come again overwrite, repeated ones are added.
        /// </summary>
        public static DataMailBodyNetwork DeserializeLengthDelimited(Stream stream, DataMailBodyNetwork instance)
        {
            int length = (int)ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, length, instance);
        }

        public static DataMailBodyNetwork DeserializeLength(Stream stream, int length, DataMailBodyNetwork instance)
        {
            // The message ends at this absolute position; reading stops exactly there, and passing
            // it means a field ran over the length.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                if (key == -1)
                    throw new EndOfStreamException();
                // Keys are matched as single bytes: 8 is field 1 as a varint, and 18 is field 2 as
                // length-delimited bytes. Any other key, including a multi-byte one, is read in
                // full and skipped.
                switch (key)
                {
                    case 8:
                        // The varint is cut to 32 bits, so an id written as -1 (ten bytes of all
                        // ones) reads back as -1.
                        instance.MailId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.Body = ProtocolParser.ReadString(stream);
                        continue;
                    default:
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

        public static void Serialize(Stream stream, DataMailBodyNetwork instance)
        {
            // The id is written even when it is 0.
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.MailId);
            // A null body writes no field, so a reader keeps whatever Body its instance had, which
            // is null for a new one.
            if (instance.Body != null)
            {
                stream.WriteByte(18);
                ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Body));
            }
        }
    }
}
