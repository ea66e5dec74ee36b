/*
 * Carries an alliance ranking response as a protocol-buffers message and converts it to and from
 * bytes with the SilentOrbit parser. The three Deserialize families share one field switch that
 * differs only in where reading stops: at end of stream, at a length read from a varint prefix, or
 * at a length the caller passes. Serialize writes fields 1 to 9 in order. It builds each nested
 * message in a pooled MemoryStream taken from ProtocolParser.Stack so it can write that message's
 * length before its bytes. SerializeToBytes and SerializeLengthDelimited wrap Serialize, and the
 * IProtoBuf members ToObject and ToBytes route to Deserialize and SerializeToBytes.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Response.Ranking
{
    [System.Serializable]
    public class ResponseGetAllianceRankingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseGetAllianceRankingNetwork()
        {
        }

        #region Properties

        /// <summary>
        /// Field 1 is a nested message with wire type 2. Null means it is left out when writing,
        /// and it stays null after reading if the field is absent.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2 is repeated, and each element is written as its own length-delimited entry with
        /// key byte 18. Every deserializer creates this list when it is null.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3 holds the repeated ranking rows, written and read one entry per key byte 26.
        /// Reading appends to any rows already present in the instance.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork> Result { get; set; }

        /// <summary>
        /// Field 4 is a varint. It is always written, even when zero, so a reader always sees a
        /// value for it.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Field 5 is a UTF-8 string. It is written only when not null.
        /// </summary>
        public string TargetName { get; set; }

        /// <summary>
        /// Field 6 is a nested message. On read, a second occurrence merges into the existing
        /// object rather than replacing it.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork PointType { get; set; }

        /// <summary>
        /// Field 7 is a nested message and follows the same null and merge rules as PointType.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork Filter { get; set; }

        /// <summary>
        /// Field 8 is a varint and is always written.
        /// </summary>
        public int FilterParam { get; set; }

        /// <summary>
        /// Field 9 is a varint and is always written.
        /// </summary>
        public int EventId { get; set; }

        #endregion

        #region Implementation of IProtoBuf

        /// <summary>
        /// Reads the whole buffer into this instance and returns it, so a reused instance keeps
        /// list items it already holds and gains new ones.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        public static ResponseGetAllianceRankingNetwork Deserialize(System.IO.Stream stream)
        {
            ResponseGetAllianceRankingNetwork instance = new ResponseGetAllianceRankingNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message body. Reading stops at that count, not at
        /// the end of the stream.
        /// </summary>
        public static ResponseGetAllianceRankingNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            ResponseGetAllianceRankingNetwork instance = new ResponseGetAllianceRankingNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The caller supplies the body length, and no prefix is read from the stream.
        /// </summary>
        public static ResponseGetAllianceRankingNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            ResponseGetAllianceRankingNetwork instance = new ResponseGetAllianceRankingNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ResponseGetAllianceRankingNetwork Deserialize(byte[] buffer)
        {
            ResponseGetAllianceRankingNetwork instance = new ResponseGetAllianceRankingNetwork();
            // The buffer is read to its end, so it must contain exactly one message with no length
            // prefix.
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseGetAllianceRankingNetwork Deserialize(byte[] buffer, ResponseGetAllianceRankingNetwork instance)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Treats everything until ReadByte returns -1 as one message, which suits a buffer or
        /// stream that holds nothing else. Scalars and strings keep the last value seen, lists are
        /// appended to, and nested messages are merged.
        /// </summary>
        public static ResponseGetAllianceRankingNetwork Deserialize(System.IO.Stream stream, ResponseGetAllianceRankingNetwork instance)
        {
            // Lists are created before the loop so the repeated-field cases can call Add without a
            // null check.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if (instance.Result == null)
                instance.Result = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Each case label is a whole one-byte key, (field << 3) | wire type. For example,
                // 26 = (3 << 3) | 2 is field 3 with wire type 2. This shortcut works only for
                // fields 1 to 15, whose keys fit in one byte.
                switch (keyByte)
                {
                    // Any byte that matches no known key goes here. ReadKey decodes the full
                    // varint key starting from this byte, and SkipKey then passes over the unknown
                    // field's value so later fields still parse.
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // A field number of 0 never appears in valid data, so the stream is
                        // treated as corrupt.
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 10:
                        // An existing StatusCode is filled in place through the two-argument
                        // overload, so values from earlier occurrences that a later one omits
                        // survive.
                        if (instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.Result.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                        // The varint is read as 64 bits and truncated to int. In the default
                        // unchecked context this restores negatives written by Serialize: for
                        // example, -1 goes out as ulong 0xFFFFFFFFFFFFFFFF and comes back as (int)
                        // -1.
                        instance.Index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.TargetName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        if (instance.PointType == null)
                            instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
                        continue;
                    case 58:
                        if (instance.Filter == null)
                            instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
                        continue;
                    case 64:
                        instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            return instance;
        }

        /// <summary>
        /// Reads a varint length and then parses until Position reaches the start of the body plus
        /// that length. The stream must therefore report Position.
        /// </summary>
        public static ResponseGetAllianceRankingNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseGetAllianceRankingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if (instance.Result == null)
                instance.Result = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork>();
            // The prefix is read first, and Position, taken after it, is added. For example, a
            // one-byte prefix of 5 read from Position 100 leaves Position at 101, so the limit is
            // 106.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Landing exactly on the limit ends the message. Overshooting it means a nested
                // field claimed more bytes than this message holds, so an exception is thrown
                // instead of consuming the next message's data.
                if (stream.Position >= limit)
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                int keyByte = stream.ReadByte();
                // Unlike the unbounded reader, an end of stream here is an error, because the
                // prefix promised more bytes.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.Result.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                        instance.Index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.TargetName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        if (instance.PointType == null)
                            instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
                        continue;
                    case 58:
                        if (instance.Filter == null)
                            instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
                        continue;
                    case 64:
                        instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            return instance;
        }

        /// <summary>
        /// Works like DeserializeLengthDelimited, but the byte count comes from the caller, so the
        /// body starts at the current Position.
        /// </summary>
        public static ResponseGetAllianceRankingNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseGetAllianceRankingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if (instance.Result == null)
                instance.Result = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork>();
            // For example, with length 20 at Position 40, parsing must end exactly at 60.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.Result.Add(Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                        instance.Index = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 42:
                        instance.TargetName = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                        if (instance.PointType == null)
                            instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
                        continue;
                    case 58:
                        if (instance.Filter == null)
                            instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
                        continue;
                    case 64:
                        instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 72:
                        instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            return instance;
        }

        /// <summary>
        /// Returns a new array holding exactly the serialized bytes, with no length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        #endregion
        #region Serialize

        /// <summary>
        /// Writes fields in ascending number order. Nested messages use a two-pass scheme:
        /// serialize into a scratch stream, write the varint length, then copy the bytes.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, ResponseGetAllianceRankingNetwork instance)
        {
            // The scratch stream is borrowed from the shared ProtocolParser.Stack pool and reused
            // for every nested field below.
            System.IO.MemoryStream memStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clearing the length discards the previous nested field's bytes, so each length
                // covers only the current message.
                memStream.SetLength(0L);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memStream, instance.StatusCode);
                uint length = (uint)memStream.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer exposes the stream's underlying array, which can be longer than the
                // data. Copying only length bytes keeps unused capacity out of the output.
                stream.Write(memStream.GetBuffer(), 0, (int)length);
            }
            // A null list writes nothing, and so does an empty list. Both read back as an empty
            // list.
            if (instance.EntityUpdates != null)
                foreach (Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates)
                {
                    // Each element gets its own key byte and length prefix, which matches how the
                    // reader appends one element per occurrence of key 18.
                    stream.WriteByte(18);
                    memStream.SetLength(0L);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memStream, i);
                    uint length = (uint)memStream.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(memStream.GetBuffer(), 0, (int)length);
                }
            if (instance.Result != null)
                foreach (Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork i in instance.Result)
                {
                    stream.WriteByte(26);
                    memStream.SetLength(0L);
                    Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataAllianceRankingRowNetwork.Serialize(memStream, i);
                    uint length = (uint)memStream.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(memStream.GetBuffer(), 0, (int)length);
                }
            // Index is written unconditionally. A negative value cast to ulong becomes a ten-byte
            // varint.
            stream.WriteByte(32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Index);
            if (instance.TargetName != null)
            {
                stream.WriteByte(42);
                // WriteBytes puts a varint length before the UTF-8 bytes, which is the layout
                // ReadString expects for key 42.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.TargetName));
            }
            if (instance.PointType != null)
            {
                stream.WriteByte(50);
                memStream.SetLength(0L);
                Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.Serialize(memStream, instance.PointType);
                uint length = (uint)memStream.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                stream.Write(memStream.GetBuffer(), 0, (int)length);
            }
            if (instance.Filter != null)
            {
                stream.WriteByte(58);
                memStream.SetLength(0L);
                Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.Serialize(memStream, instance.Filter);
                uint length = (uint)memStream.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                stream.Write(memStream.GetBuffer(), 0, (int)length);
            }
            // FilterParam and EventId are written even when zero, so the output always ends with
            // keys 64 and 72.
            stream.WriteByte(64);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FilterParam);
            stream.WriteByte(72);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
            // Returns the scratch stream to the pool so later Serialize calls can reuse it.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memStream);
        }

        /// <summary>
        /// A fresh MemoryStream is used here, and ToArray trims it to the bytes written, unlike the
        /// GetBuffer copy used for nested fields.
        /// </summary>
        public static byte[] SerializeToBytes(ResponseGetAllianceRankingNetwork instance)
        {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Serializes into a separate array first because the varint length must be written before
        /// the body and is known only afterwards.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseGetAllianceRankingNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            // This prefix is what DeserializeLengthDelimited reads to set its limit, so the two
            // methods pair up for one message among others in a stream.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        #endregion
    }
}
