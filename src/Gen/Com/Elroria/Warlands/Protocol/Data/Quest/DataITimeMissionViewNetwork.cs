/*
 * Describes a timed mission as an id, a nested status message and four ints, sent as protocol
 * buffer fields 1 to 6. Three read loops apply the same switch and differ only in their end: end
 * of stream, a varint length prefix, or a caller-given length. The status is merged into an
 * existing object when one is present. Serialize always writes the five int fields and writes the
 * status only when it is not null, measuring it in a scratch stream from the shared parser stack
 * so its length can precede it.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Data.Quest
{

    [global::System.Serializable]
    public class DataITimeMissionViewNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {

        public DataITimeMissionViewNetwork() {}



        /// <summary>
        /// Field 1, varint; default 0 and always written.
        /// </summary>
        private int _MissionId;
        public int MissionId
        {
            get { return _MissionId; } set { _MissionId = value; }
        }
        /// <summary>
        /// Field 2, nested message; null means absent. The readers create it only on tag 18 and
        /// otherwise leave it null.
        /// </summary>
        private Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork _Status;
        public Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork Status
        {
            get { return _Status; } set { _Status = value; }
        }
        /// <summary>
        /// RewardSetId, ComponentId, Duration and RemainingTime are fields 3 to 6, all varints
        /// written every time.
        /// </summary>
        private int _RewardSetId;
        public int RewardSetId
        {
            get { return _RewardSetId; } set { _RewardSetId = value; }
        }
        private int _ComponentId;
        public int ComponentId
        {
            get { return _ComponentId; } set { _ComponentId = value; }
        }
        private int _Duration;
        public int Duration
        {
            get { return _Duration; } set { _Duration = value; }
        }
        private int _RemainingTime;
        public int RemainingTime
        {
            get { return _RemainingTime; } set { _RemainingTime = value; }
        }

        /// <summary>
        /// Decodes into this object, so any field absent from the buffer keeps its prior value,
        /// including an existing Status.
        /// </summary>
        public pb::IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        public static DataITimeMissionViewNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new DataITimeMissionViewNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static DataITimeMissionViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new DataITimeMissionViewNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static DataITimeMissionViewNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new DataITimeMissionViewNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static DataITimeMissionViewNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataITimeMissionViewNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataITimeMissionViewNetwork Deserialize(byte[] buffer, DataITimeMissionViewNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Consumes the stream to its end; an empty stream leaves the instance untouched.
        /// </summary>
        public static DataITimeMissionViewNetwork Deserialize(global::System.IO.Stream stream, DataITimeMissionViewNetwork instance)
        {
            while (true)
            {
                var b = stream.ReadByte();
                if(b == -1)
                    break;
                switch (b)
                {
                    // Tag 8 is field 1 varint; only the low 32 bits survive the cast, so a
                    // negative int written as ten bytes reads back unchanged.
                    case 8:
                        instance.MissionId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Tag 18 is field 2, length-delimited. The nested reader consumes its own
                    // length prefix, and a repeated Status merges into the first.
                    case 18:
                        if(instance.Status == null)
                            instance.Status = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
                        continue;
                    // Tags 24, 32, 40 and 48 are fields 3 to 6 with wire type 0. For example, 48
                    // is (6 << 3) | 0, which is RemainingTime.
                    case 24:
                        instance.RewardSetId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ComponentId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.Duration = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        instance.RemainingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Unlisted keys, including a listed field number with an unexpected wire type,
                    // are parsed and skipped; field 0 aborts.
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

        public static DataITimeMissionViewNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataITimeMissionViewNetwork instance)
        {
            // The limit is the absolute position where this message ends: the prefix value plus
            // the position just after the prefix.
            long limit = pb::ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(true)
            {
                // The exact limit ends the message; a position past it means a field crossed the
                // boundary, so an error is thrown.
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
                        instance.MissionId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if(instance.Status == null)
                            instance.Status = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
                        continue;
                    case 24:
                        instance.RewardSetId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ComponentId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.Duration = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        instance.RemainingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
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

        public static DataITimeMissionViewNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataITimeMissionViewNetwork instance)
        {
            // A caller-supplied byte count sets the end, so no prefix is read; a length of 0
            // returns immediately.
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
                        instance.MissionId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if(instance.Status == null)
                            instance.Status = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DeserializeLengthDelimited(stream, instance.Status);
                        continue;
                    case 24:
                        instance.RewardSetId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ComponentId = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.Duration = (int)pb::ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 48:
                        instance.RemainingTime = (int)pb::ProtocolParser.ReadUInt64(stream);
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
        public static void Serialize(global::System.IO.Stream stream, DataITimeMissionViewNetwork instance)
        {

            // The scratch stream from the shared stack holds the serialized Status so its byte
            // count is known before writing. It is pushed back once all fields are written.
            var tmp = pb::ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionId);
            if(instance.Status != null)
            {
                stream.WriteByte(18);
                // Clears leftovers from any earlier use of this pooled stream before the nested
                // message is written into it.
                tmp.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.Serialize(tmp, instance.Status);
                var tmplen = (uint)tmp.Length;
                pb::ProtocolParser.WriteUInt32(stream, tmplen);
                // Only tmplen bytes are copied, because GetBuffer can return spare capacity past
                // the data.
                stream.Write(tmp.GetBuffer(), 0, (int)tmplen);
            }
            // The remaining four ints follow in field order. A default instance with Status null
            // serializes to 8, 0, 24, 0, 32, 0, 40, 0, 48, 0.
            stream.WriteByte(24);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardSetId);
            stream.WriteByte(32);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.ComponentId);
            stream.WriteByte(40);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Duration);
            stream.WriteByte(48);
            pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingTime);
            pb::ProtocolParser.Stack.Push(tmp);
        }

        /// <summary>
        /// Writes into a new MemoryStream and returns just the written bytes, with no length
        /// prefix.
        /// </summary>
        public static byte[] SerializeToBytes(DataITimeMissionViewNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The varint byte count comes first so DeserializeLengthDelimited can compute where this
        /// message stops.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataITimeMissionViewNetwork instance)
        {
            var bytes = SerializeToBytes(instance);
            pb::ProtocolParser.WriteUInt32(stream, (uint)bytes.Length);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

}

#endregion
