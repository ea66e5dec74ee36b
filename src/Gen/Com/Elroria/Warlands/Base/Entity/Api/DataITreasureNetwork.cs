/*
 * Holds four fields of a treasure record and converts them to and from the protocol buffers wire
 * format with the SilentOrbit parser. The property setters only store values, and all wire work is
 * in static methods: three read loops differ only in where a message ends. A loop may read to end
 * of stream, read up to a varint length prefix, or read up to a length the caller passes. Each
 * loop fills an instance and merges nested messages into objects already present. Serialize writes
 * the fields in order and uses a pooled scratch stream to learn each nested message's length
 * before copying it out; SerializeLengthDelimited adds an outer prefix that
 * DeserializeLengthDelimited reads back.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Entity.Api
{

    /// <summary>
    /// Field numbers 1 to 4 map to EntityId, Type, WorldMapObjectType and Position, in that order,
    /// in both the read switches and Serialize.
    /// </summary>
    [global::System.Serializable]
    public class DataITreasureNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {

        public DataITreasureNetwork() {}



        /// <summary>
        /// Sent as field 1, varint; Serialize writes it even when it is 0, so a decoded message
        /// always carries it.
        /// </summary>
        private int _EntityId;
        public int EntityId
        {
            get { return _EntityId; } set { _EntityId = value; }
        }
        /// <summary>
        /// A null nested value means the field is absent: Serialize skips it, and the readers
        /// create it only when tag 18 appears.
        /// </summary>
        private Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork _Type;
        public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork Type
        {
            get { return _Type; } set { _Type = value; }
        }
        private Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork _WorldMapObjectType;
        public Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork WorldMapObjectType
        {
            get { return _WorldMapObjectType; } set { _WorldMapObjectType = value; }
        }
        private Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork _Position;
        public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position
        {
            get { return _Position; } set { _Position = value; }
        }

        /// <summary>
        /// Decodes into this object instead of a new one, so fields missing from the buffer keep
        /// their current values.
        /// </summary>
        public pb::IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        /// <summary>
        /// Consumes the whole stream, because the inner loop stops only when ReadByte reports end
        /// of stream.
        /// </summary>
        public static DataITreasureNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new DataITreasureNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// For a message nested in a larger stream: the inner loop reads a varint byte count first
        /// and stops there.
        /// </summary>
        public static DataITreasureNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new DataITreasureNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Like DeserializeLengthDelimited, but the caller supplies the byte count instead of it
        /// being read from the stream.
        /// </summary>
        public static DataITreasureNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new DataITreasureNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static DataITreasureNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataITreasureNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataITreasureNetwork Deserialize(byte[] buffer, DataITreasureNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// The message has no length of its own here, so every byte up to end of stream is treated
        /// as a field of this message.
        /// </summary>
        public static DataITreasureNetwork Deserialize(global::System.IO.Stream stream, DataITreasureNetwork instance)
        {
            while (true)
            {
                var b = stream.ReadByte();
                // Running out of bytes is the only normal exit; an empty stream returns the
                // instance unchanged.
                if(b == -1)
                    break;
                switch (b)
                {
                    // Tag 8 is field 1 with wire type 0 (varint), because (1 << 3) | 0 = 8. The
                    // 64-bit value is cut to its low 32 bits, so 4294967297 becomes 1, and -1,
                    // which Serialize writes as ten varint bytes, reads back as -1.
                    case 8:
                        instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Tag 18 is field 2 with wire type 2 (length-delimited). A second occurrence
                    // is merged into the existing object rather than replacing it.
                    case 18:
                        if(instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 26:
                        if(instance.WorldMapObjectType == null)
                            instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                        continue;
                    case 34:
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    // Any other first byte starts a key that may be several bytes long or carry
                    // another wire type. This includes a known field number sent with an
                    // unexpected wire type, which is then skipped.
                    default:
                        var key = pb::ProtocolParser.ReadKey((byte)b, stream);
                        var field = key.Field;
                        // Field number 0 is never valid in protocol buffers, so the stream is
                        // taken to be misaligned instead of being skipped.
                        if (field == 0)
                            throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        // Unknown fields are stepped over using their wire type, so messages with
                        // extra fields still decode.
                        pb::ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static DataITreasureNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataITreasureNetwork instance)
        {
            // The prefix is a byte count measured from the end of the prefix. If it reads 5 with
            // Position then at 11, limit is 16. This needs a stream whose Position can be read.
            long limit = pb::ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(true)
            {
                // Stopping exactly at limit ends the message; a field that ran past it, ending at
                // 17 in the example, means the prefix and the content disagree.
                if (stream.Position >= limit)
                    if (stream.Position == limit)
                        break;
                    else
                        throw new pb::ProtocolBufferException("Read past max limit");
                var b = stream.ReadByte();
                // Unlike the unbounded loop, end of stream before limit is an error, because the
                // prefix promised more bytes.
                if(b == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (b)
                {
                    case 8:
                        instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if(instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 26:
                        if(instance.WorldMapObjectType == null)
                            instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                        continue;
                    case 34:
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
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

        public static DataITreasureNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataITreasureNetwork instance)
        {
            // The same bound check as the length-delimited loop, with the count taken from the
            // argument; a length of 0 returns at once.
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
                        instance.EntityId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if(instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 26:
                        if(instance.WorldMapObjectType == null)
                            instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                        continue;
                    case 34:
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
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
        /// <summary>
        /// Output has no outer length prefix; ToObject or Deserialize(byte[]) reads it back.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        public static void Serialize(global::System.IO.Stream stream, DataITreasureNetwork instance)
        {

            // The scratch stream is used to measure each nested message, since its varint length
            // must be written before its bytes. It is taken from a shared stack and pushed back at
            // the end.
            var tmp = pb::ProtocolParser.Stack.Pop();
            // With only EntityId = 5 set, the full output is the two bytes 8, 5.
            stream.WriteByte(8);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
            if(instance.Type != null)
            {
                stream.WriteByte(18);
                // One scratch stream serves all three nested fields, so it is emptied before each
                // one, or the earlier field's bytes would be counted and copied again.
                tmp.SetLength(0);
                Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(tmp, instance.Type);
                var tmplen = (uint)tmp.Length;
                pb::ProtocolParser.WriteUInt32(stream, tmplen);
                // GetBuffer returns the whole internal array, which can be longer than the data,
                // so exactly tmplen bytes are copied.
                stream.Write(tmp.GetBuffer(), 0, (int)tmplen);
            }
            if(instance.WorldMapObjectType != null)
            {
                stream.WriteByte(26);
                tmp.SetLength(0);
                Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.Serialize(tmp, instance.WorldMapObjectType);
                var tmplen = (uint)tmp.Length;
                pb::ProtocolParser.WriteUInt32(stream, tmplen);
                stream.Write(tmp.GetBuffer(), 0, (int)tmplen);
            }
            if(instance.Position != null)
            {
                // 34 is field 4, length-delimited; a 3-byte point is written as 34, 3, then its
                // three bytes.
                stream.WriteByte(34);
                tmp.SetLength(0);
                Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(tmp, instance.Position);
                var tmplen = (uint)tmp.Length;
                pb::ProtocolParser.WriteUInt32(stream, tmplen);
                stream.Write(tmp.GetBuffer(), 0, (int)tmplen);
            }
            // Returns the scratch stream to the shared stack for the next Serialize call.
            pb::ProtocolParser.Stack.Push(tmp);
        }

        /// <summary>
        /// Serializes into a fresh MemoryStream, and ToArray copies out only the written bytes.
        /// </summary>
        public static byte[] SerializeToBytes(DataITreasureNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Builds the full byte array first so its length is known for the varint prefix that
        /// DeserializeLengthDelimited expects.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataITreasureNetwork instance)
        {
            var bytes = SerializeToBytes(instance);
            pb::ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

}

#endregion
