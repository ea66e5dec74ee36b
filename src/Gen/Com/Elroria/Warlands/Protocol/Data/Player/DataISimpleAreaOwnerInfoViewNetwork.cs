/*
 * Carries three fields for a player area owner view: an id, a name string and a faction id, sent
 * as protocol buffer fields 1 to 3. Three read loops share one switch and differ only in where
 * they stop: at end of stream, at a varint length prefix, or at a caller-given length. Serialize
 * writes both ints every time and writes the name only when it is not null. SerializeToBytes and
 * SerializeLengthDelimited wrap Serialize for byte arrays and prefixed streams, and each matches
 * its reader.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Player
{

    [global::System.Serializable]
    public class DataISimpleAreaOwnerInfoViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {

        public DataISimpleAreaOwnerInfoViewNetwork() {}



        /// <summary>
        /// Field 1, varint; always written, so 0 is sent explicitly.
        /// </summary>
        private int _PlayerId;
        public int PlayerId
        {
            get { return _PlayerId; } set { _PlayerId = value; }
        }
        /// <summary>
        /// Field 2, UTF-8 string; null means absent, and Serialize omits it.
        /// </summary>
        private string _Name;
        public string Name
        {
            get { return _Name; } set { _Name = value; }
        }
        private int _FactionId;
        public int FactionId
        {
            get { return _FactionId; } set { _FactionId = value; }
        }

        /// <summary>
        /// Fills this object in place; fields not present in the buffer keep their earlier values.
        /// </summary>
        public pb::IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        public static DataISimpleAreaOwnerInfoViewNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new DataISimpleAreaOwnerInfoViewNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static DataISimpleAreaOwnerInfoViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new DataISimpleAreaOwnerInfoViewNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static DataISimpleAreaOwnerInfoViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new DataISimpleAreaOwnerInfoViewNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static DataISimpleAreaOwnerInfoViewNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataISimpleAreaOwnerInfoViewNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataISimpleAreaOwnerInfoViewNetwork Deserialize(byte[] buffer, DataISimpleAreaOwnerInfoViewNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads fields until end of stream; repeated fields overwrite, so the last occurrence
        /// wins.
        /// </summary>
        public static DataISimpleAreaOwnerInfoViewNetwork Deserialize(global::System.IO.Stream stream, DataISimpleAreaOwnerInfoViewNetwork instance)
        {
            while (true)
            {
                var b = stream.ReadByte();
                if(b == -1)
                    break;
                switch (b)
                {
                    case 8:
                        instance.PlayerId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        // Tag 18 is field 2, length-delimited: a varint byte count followed by
                        // that many UTF-8 bytes.
                        instance.Name = pb::ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        // Tag 24 is field 3 as a varint, (3 << 3) | 0; the value keeps only its
                        // low 32 bits after the cast.
                        instance.FactionId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Covers multi-byte keys, other field numbers, and known fields sent with
                        // another wire type, all of which are skipped.
                        var key = pb::ProtocolParser.ReadKey((byte)b, stream);
                        var field = key.Field;
                        if (field == 0)
                            throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        pb::ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static DataISimpleAreaOwnerInfoViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataISimpleAreaOwnerInfoViewNetwork instance)
        {
            // A prefix of 10 read when Position is 4 sets limit to 14. The loop ends only at
            // exactly 14, and overshooting it throws.
            long limit = pb::ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(true)
            {
                if (stream.Position >= limit)
                    if (stream.Position == limit)
                        break;
                    else
                        throw new pb::ProtocolBufferException("Read past max limit");
                var b = stream.ReadByte();
                if(b == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (b)
                {
                    case 8:
                        instance.PlayerId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.Name = pb::ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        instance.FactionId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var key = pb::ProtocolParser.ReadKey((byte)b, stream);
                        var field = key.Field;
                        if (field == 0)
                            throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        pb::ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static DataISimpleAreaOwnerInfoViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataISimpleAreaOwnerInfoViewNetwork instance)
        {
            // The bound comes from the caller's length, so the stream must report its Position.
            long limit = stream.Position + length;
            while(true)
            {
                if (stream.Position >= limit)
                    if (stream.Position == limit)
                        break;
                    else
                        throw new pb::ProtocolBufferException("Read past max limit");
                var b = stream.ReadByte();
                if(b == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (b)
                {
                    case 8:
                        instance.PlayerId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        instance.Name = pb::ProtocolParser.ReadString(stream);
                        continue;
                    case 24:
                        instance.FactionId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var key = pb::ProtocolParser.ReadKey((byte)b, stream);
                        var field = key.Field;
                        if (field == 0)
                            throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        pb::ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        public static void Serialize(global::System.IO.Stream stream, DataISimpleAreaOwnerInfoViewNetwork instance)
        {

            var tmp = pb::ProtocolParser.Stack.Pop();
            // Both ints are written unconditionally, so a default instance serializes to 8, 0, 24,
            // 0.
            stream.WriteByte(8);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerId);
            // instance.Name is a string
            if (instance.Name != null)
            {
                // The length prefix counts UTF-8 bytes, not characters. With PlayerId 7, Name "Ab"
                // and FactionId 2, the output is 8, 7, 18, 2, 65, 98, 24, 2.
                stream.WriteByte(18);
                pb::ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Name));
            }
            stream.WriteByte(24);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.FactionId);
            pb::ProtocolParser.Stack.Push(tmp);
        }

        /// <summary>
        /// Output has no outer length prefix and pairs with Deserialize(byte[]).
        /// </summary>
        public static byte[] SerializeToBytes(DataISimpleAreaOwnerInfoViewNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Serializes first so the byte count is known, then writes it as a varint ahead of the
        /// bytes.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataISimpleAreaOwnerInfoViewNetwork instance)
        {
            var bytes = SerializeToBytes(instance);
            pb::ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

}

#endregion
