/*
 * Wire message for one alliance help request. Serialize writes the fields in number order, and
 * DeserializeLength reads them back into a given instance, field by field, until the length is
 * used up. The helpers list is a repeated field, written as one key and varint per member.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance
{
    /// <summary>
    /// One open request for alliance help. Fields: 1 help id, 2 asking member, 3 alliance, 4 area, 5 item xml
    /// id, 6 the members who helped (repeated), 7 how many helps it can take.
    /// </summary>
    [global::System.Serializable]
    public class DataAllianceHelpViewNetwork : IProtoBuf
    {
        /// <summary>
        /// Gets or Sets HelpId
        /// </summary>
        public int HelpId { get; set; }

        /// <summary>
        /// Gets or Sets MemberId
        /// </summary>
        public int MemberId { get; set; }

        /// <summary>
        /// Gets or Sets AllianceId
        /// </summary>
        public int AllianceId { get; set; }

        /// <summary>
        /// Gets or Sets AreaId
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// Gets or Sets XmlId
        /// </summary>
        public int XmlId { get; set; }

        /// <summary>
        /// Gets or Sets HelpingMembers
        /// </summary>
        public List<int> HelpingMembers { get; set; }

        /// <summary>
        /// Gets or Sets MaxCapacity
        /// </summary>
        public int MaxCapacity { get; set; }

        /// <summary>
        /// Reads the whole buffer as the message body, with no length prefix, and fills this
        /// instance.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            using (var ms = new MemoryStream(buffer))
                return DeserializeLength(ms, buffer.Length, this);
        }

        public static DataAllianceHelpViewNetwork DeserializeLengthDelimited(Stream stream)
        {
            return DeserializeLengthDelimited(stream, new DataAllianceHelpViewNetwork());
        }

        /// <summary>
        /// Reads into the given instance: fields that come again overwrite, repeated ones are added.
        /// </summary>
        public static DataAllianceHelpViewNetwork DeserializeLengthDelimited(Stream stream, DataAllianceHelpViewNetwork instance)
        {
            // The length is a varint prefix read before the body.
            int length = (int)ProtocolParser.ReadUInt32(stream);
            return DeserializeLength(stream, length, instance);
        }

        public static DataAllianceHelpViewNetwork DeserializeLength(Stream stream, int length, DataAllianceHelpViewNetwork instance)
        {
            // The list is made before the loop so that case 48 can add to it; a list already
            // present is kept, so reading into a used instance appends to it.
            if (instance.HelpingMembers == null)
                instance.HelpingMembers = new List<int>();
            // Absolute end of this message in the stream; ending past it throws.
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
                // Keys 8 to 56 in steps of 8 are fields 1 to 7 with the varint wire type, each key
                // a single byte. Key 50, field 6 as a packed list, is not listed and is skipped by
                // the default branch, as is any unknown field.
                switch (key)
                {
                    case 8:
                        instance.HelpId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.MemberId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        // Each occurrence of key 48 adds one member, so three helpers arrive as
                        // three key and value pairs.
                        instance.HelpingMembers.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                    case 56:
                        // Values are cut to 32 bits, so a negative int written as a sign-extended
                        // ten-byte varint reads back unchanged.
                        instance.MaxCapacity = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var pair = ProtocolParser.ReadKey((byte)key, stream);
                        // Field number 0 cannot be valid, so it stops the read instead of being
                        // skipped.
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

        public static void Serialize(Stream stream, DataAllianceHelpViewNetwork instance)
        {
            stream.WriteByte(8);
            // Scalar fields are written even when they are 0.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.HelpId);
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.MemberId);
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            stream.WriteByte(40);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
            // A null list and an empty list both write nothing, and either one reads back as an
            // empty list.
            if (instance.HelpingMembers != null)
            {
                foreach (int i in instance.HelpingMembers)
                {
                    stream.WriteByte(48);
                    ProtocolParser.WriteUInt64(stream, (ulong)i);
                }
            }
            stream.WriteByte(56);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.MaxCapacity);
        }
    }
}
