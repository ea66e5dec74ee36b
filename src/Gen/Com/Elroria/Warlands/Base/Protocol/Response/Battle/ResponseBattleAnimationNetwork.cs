/*
 * Converts one battle-animation response message between its properties and the Protocol Buffers
 * wire format, using the SilentOrbit.ProtocolBuffers runtime. The readers decode a stream in one
 * of three ways: to its end, up to a varint length prefix, or up to a length the caller gives.
 * Each reader matches one-byte field keys and skips keys it does not know. The byte-array and
 * convenience overloads create or wrap an instance and delegate to those readers. Serialize writes
 * the fields in field-number order and borrows a scratch MemoryStream from ProtocolParser.Stack to
 * measure each nested message before writing its length.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle
{
    /// <summary>
    /// Carries wire fields 1 to 14. The list properties are null after construction and only the
    /// readers create them, so code that builds an instance by hand must allow for null lists.
    /// </summary>
    [global::System.Serializable]
    public class ResponseBattleAnimationNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Leaves every property at its default: StatusCode, both lists and the strings are null,
        /// the bool is false and the ints are zero.
        /// </summary>
        public ResponseBattleAnimationNetwork() 
        {
        }


        #region Static interface

        /// <summary>
        /// Reads until the stream reports end of data, so the stream must hold exactly this one
        /// message with no prefix or trailing bytes. Use DeserializeLengthDelimited when messages
        /// are packed one after another.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message body, which is the format
        /// SerializeLengthDelimited writes.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// For callers that already know the body size; no prefix is read from the stream.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the array in a MemoryStream and reads to its end, so the whole array must be
        /// exactly one message.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork Deserialize(byte[] buffer)
        {
            var instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Merges the buffer into an existing instance rather than replacing it. Scalar and string
        /// fields present in the buffer overwrite the old values, while list elements are appended
        /// to those the instance already holds.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork instance)
        {
            // The lists are created only when null and are never cleared, so reading into a reused
            // instance appends to its earlier contents. Clear them first if a fresh result is
            // wanted.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.Rounds == null)
                instance.Rounds = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork>();
            // Each pass reads one field key. A clean end of stream between fields is the only
            // normal way out of the loop.
            while (true)
            {
                // A key is the varint (field number << 3) | wire type. Every field here is
                // numbered 1 to 14, so its key fits in one byte and can be matched directly.
                // Example: 42 is 5 << 3 | 2, which is field 5 with the length-delimited wire type.
                int key = stream.ReadByte();
                if (key == -1)
                    break;
                switch (key)
                {
                    // Field 1, length-delimited. If the field occurs a second time, it is merged
                    // into the existing StatusCode object instead of replacing it.
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    // Fields 2 and 3 are repeated. Each occurrence of the key carries one
                    // length-prefixed element, which is appended in wire order.
                    case 18:
instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
instance.Rounds.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    // Field 4, varint wire type (32 = 4 << 3 | 0).
                    case 32:
                            instance.IsDestructionAttack = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    // A string is a varint byte length followed by that many UTF-8 bytes.
                    case 42:
                            instance.AttackerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                            instance.AttackerAlliance = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                            // Integer fields are read as 64-bit varints and truncated to int,
                            // which undoes the (ulong) cast in Serialize. Example: -1 is written
                            // as ten bytes encoding 0xFFFFFFFFFFFFFFFF, and its low 32 bits cast
                            // back to -1.
                            instance.AttackerFaction = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 64:
                            instance.AttackerLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 74:
                            instance.DefenderName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 82:
                            instance.DefenderAlliance = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 88:
                            instance.DefenderFaction = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 96:
                            instance.DefenderLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 104:
                            instance.BattleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                            instance.Winner = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Any other byte starts a key this type does not handle, including the
                    // multi-byte keys of field numbers above 15. ReadKey continues the varint from
                    // the byte already consumed.
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key keyObj = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = keyObj.Field;
                        // Field number zero cannot occur in valid protobuf data, so the stream is
                        // taken as misaligned and the read fails rather than skipping it.
                        if(field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        // SkipKey consumes the value according to its wire type, so unknown fields
                        // are passed over and the next key is read from the right position.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
                        continue;
                }
            }

            return instance;
        }

        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.Rounds == null)
                instance.Rounds = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork>();
            // The prefix is a varint body length, and adding the position reached after the prefix
            // turns it into an absolute end offset. Example: a prefix of 20 read from offset 100
            // leaves Position at 101, so the limit is 121. The stream must support Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    // Running out of data before the limit means the message was cut short. This
                    // differs from the unbounded reader, where -1 is the normal end.
                    case -1:
                        throw new global::System.IO.EndOfStreamException();
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
instance.Rounds.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                            instance.IsDestructionAttack = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 42:
                            instance.AttackerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                            instance.AttackerAlliance = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                            instance.AttackerFaction = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 64:
                            instance.AttackerLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 74:
                            instance.DefenderName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 82:
                            instance.DefenderAlliance = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 88:
                            instance.DefenderFaction = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 96:
                            instance.DefenderLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 104:
                            instance.BattleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                            instance.Winner = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key keyObj = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = keyObj.Field;
                        if(field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
                        continue;
                }
            }

            // If a nested value or a skipped field runs past the limit, Position ends beyond it.
            // The loop still stops, but the message is rejected here.
            if (stream.Position != limit)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }

        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.Rounds == null)
                instance.Rounds = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork>();
            // Same bounded loop as DeserializeLengthDelimited, but the end offset comes from the
            // caller's length instead of a prefix. A length of 0 reads nothing and changes nothing
            // except creating the lists.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    case -1:
                        throw new global::System.IO.EndOfStreamException();
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
instance.Rounds.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 32:
                            instance.IsDestructionAttack = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    case 42:
                            instance.AttackerName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 50:
                            instance.AttackerAlliance = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 56:
                            instance.AttackerFaction = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 64:
                            instance.AttackerLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 74:
                            instance.DefenderName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 82:
                            instance.DefenderAlliance = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    case 88:
                            instance.DefenderFaction = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 96:
                            instance.DefenderLevel = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 104:
                            instance.BattleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 112:
                            instance.Winner = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key keyObj = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = keyObj.Field;
                        if(field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyObj);
                        continue;
                }
            }

            if (stream.Position != limit)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        /// <summary>
        /// Serializes the whole message without a length prefix, as required by IProtoBuf.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// Fills this instance from the buffer and returns it, so lists that already hold elements
        /// are extended rather than replaced.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        #endregion


        /// <summary>
        /// Writes no length prefix for the message itself. Each nested message is written as its
        /// key, a varint length, then its bytes.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork instance)
        {
            // The borrowed scratch stream is reused for every nested message in this call and
            // pushed back at the end. SetLength(0) before each use drops the bytes of the previous
            // element.
            var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                msField.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                // GetBuffer returns the stream's whole internal array, which can be longer than
                // the data, so only Length bytes are copied.
                uint length = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            // A null list and an empty list both produce no bytes, and either one reads back as an
            // empty list.
            if (instance.EntityUpdates != null)
            {
                foreach(var elem in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    msField.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, elem);
                    uint length = (uint)msField.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            }
            if (instance.Rounds != null)
            {
                foreach(var elem in instance.Rounds)
                {
                    stream.WriteByte(26);
                    msField.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork.Serialize(msField, elem);
                    uint length = (uint)msField.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            }
            // The bool and all six int fields are written even when false or zero, so every output
            // contains them. StatusCode and the strings are left out only when null; an empty
            // string still writes its key and a zero length.
            stream.WriteByte(32);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsDestructionAttack);
            if (instance.AttackerName != null)
            {
                stream.WriteByte(42);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.AttackerName));
            }
            if (instance.AttackerAlliance != null)
            {
                stream.WriteByte(50);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.AttackerAlliance));
            }
            stream.WriteByte(56);
            // Casting a negative int to ulong sign-extends it, so a negative value takes ten
            // varint bytes.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackerFaction);
            stream.WriteByte(64);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AttackerLevel);
            if (instance.DefenderName != null)
            {
                stream.WriteByte(74);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.DefenderName));
            }
            if (instance.DefenderAlliance != null)
            {
                stream.WriteByte(82);
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.DefenderAlliance));
            }
            stream.WriteByte(88);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderFaction);
            stream.WriteByte(96);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderLevel);
            stream.WriteByte(104);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId);
            stream.WriteByte(112);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Winner);
            // Returns the scratch stream to the shared stack so later Serialize calls can borrow
            // it again.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }

        public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies only the bytes written, unlike GetBuffer, so the array is exactly
                // the message.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle.ResponseBattleAnimationNetwork instance)
        {
            // Serializes to a temporary array first because the length prefix must be known before
            // the body is written. The output is what DeserializeLengthDelimited reads.
            byte[] buffer = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint) buffer.Length));
            stream.Write(buffer, 0, buffer.Length);
        }

        #region Properties

        /// <summary>
        /// Field 1. Null means the field is absent on the wire; a later read into this instance
        /// merges into the existing object.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2, with one wire entry per element; null until a reader creates it.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3, encoded the same way as EntityUpdates.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataSingleBattleRoundNetwork> Rounds { get; set; }

        /// <summary>
        /// Field 4, written on every Serialize call even when false.
        /// </summary>
        public bool IsDestructionAttack { get; set; }

        /// <summary>
        /// Field 5, left out on write when null.
        /// </summary>
        public string AttackerName { get; set; }

        /// <summary>
        /// Field 6, left out on write when null.
        /// </summary>
        public string AttackerAlliance { get; set; }

        /// <summary>
        /// Field 7, a varint truncated to int on read.
        /// </summary>
        public int AttackerFaction { get; set; }

        /// <summary>
        /// Field 8, a varint truncated to int on read.
        /// </summary>
        public int AttackerLevel { get; set; }

        /// <summary>
        /// Field 9, left out on write when null.
        /// </summary>
        public string DefenderName { get; set; }

        /// <summary>
        /// Field 10, left out on write when null.
        /// </summary>
        public string DefenderAlliance { get; set; }

        /// <summary>
        /// Field 11, a varint truncated to int on read.
        /// </summary>
        public int DefenderFaction { get; set; }

        /// <summary>
        /// Field 12, a varint truncated to int on read.
        /// </summary>
        public int DefenderLevel { get; set; }

        /// <summary>
        /// Field 13, written on every Serialize call even when zero.
        /// </summary>
        public int BattleId { get; set; }

        /// <summary>
        /// Field 14, written on every Serialize call even when zero.
        /// </summary>
        public int Winner { get; set; }
        #endregion
    }
}
