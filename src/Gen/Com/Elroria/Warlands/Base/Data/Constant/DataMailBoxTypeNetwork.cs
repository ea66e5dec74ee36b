using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Data.Constant
{
    /// <summary>
    /// The mail box a mail lies in, inside a message like DataMailTypeNetwork so that a Version can travel next
    /// to it. Fields: 1 value, 2 version.
    /// </summary>
    [global::System.Serializable]
    public class DataMailBoxTypeNetwork : IProtoBuf
    {
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        public DataMailBoxTypeNetwork.DataMailBoxTypeType Value { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// The boxes the message lists show: the inbox and the battle reports.
        /// </summary>
        public enum DataMailBoxTypeType
        {
            BOX_TYPE_IN = 0,
            BOX_TYPE_BATTLE_REPORT = 1
        }

        public IProtoBuf ToObject(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static DataMailBoxTypeNetwork DeserializeLengthDelimited(Stream stream)
        {
            return DeserializeLengthDelimited(stream, new DataMailBoxTypeNetwork());
        }

        /// <summary>
        /// Reads into the given instance: fields that come again overwrite, repeated ones are added.
        /// </summary>
        public static DataMailBoxTypeNetwork DeserializeLengthDelimited(Stream stream, DataMailBoxTypeNetwork instance)
        {
            int length = (int)ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, length, instance);
        }

        public static DataMailBoxTypeNetwork DeserializeLength(Stream stream, int length, DataMailBoxTypeNetwork instance)
        {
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
                switch (key)
                {
                    case 8:
                        instance.Value = (DataMailBoxTypeNetwork.DataMailBoxTypeType)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.Version = (int)ProtocolParser.ReadUInt64(stream);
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

        public static void Serialize(Stream stream, DataMailBoxTypeNetwork instance)
        {
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Version);
        }
    }
}
