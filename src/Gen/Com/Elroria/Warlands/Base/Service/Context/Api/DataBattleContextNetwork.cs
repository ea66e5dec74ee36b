/*
 * Holds two int ids, an optional nested DataEntityTypeNetwork message and three bool flags, and
 * converts them to and from protocol buffer fields 1 through 6. Parsing goes through three loops
 * that share the same field switch and end at the end of the stream, at a varint length prefix, or
 * at a length the caller gives. The remaining readers just choose a new or existing instance and a
 * stream. Serialize writes the fields in number order and uses a MemoryStream borrowed from
 * ProtocolParser.Stack to measure the nested message before writing its length, then pushes that
 * stream back.
 */
using System;
namespace Gen.Com.Elroria.Warlands.Base.Service.Context.Api
{
    [Serializable]
    public class DataBattleContextNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public DataBattleContextNetwork()
        {
        }
        /// <summary>
        /// Read back through a ulong-to-int cast, so a negative id written as a sign-extended
        /// 10-byte varint returns to the same value: -1 goes out as 18446744073709551615 and comes
        /// back as -1.
        /// </summary>
        public int ActingHeroId { get; set; }
        public int TargetId { get; set; }
        /// <summary>
        /// Stays null until field 3 is read or the property is assigned; while it is null,
        /// Serialize leaves field 3 out entirely.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork TargetEntityType { get; set; }
        public bool Destruction { get; set; }
        public bool IsSupport { get; set; }
        public bool ReturnHome { get; set; }
        /// <summary>
        /// Decodes into this instance. Scalars present in the buffer replace the current values,
        /// and an existing TargetEntityType is merged into rather than replaced.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        public static DataBattleContextNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new DataBattleContextNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        public static DataBattleContextNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new DataBattleContextNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static DataBattleContextNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new DataBattleContextNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static DataBattleContextNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataBattleContextNetwork();
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static DataBattleContextNetwork Deserialize(byte[] buffer, DataBattleContextNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Runs until ReadByte returns -1, so the stream must end where this message ends. An empty
        /// stream yields ids of 0, flags set to false and a null TargetEntityType.
        /// </summary>
        public static DataBattleContextNetwork Deserialize(System.IO.Stream stream, DataBattleContextNetwork instance)
        {
            while (true)
            {
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                // Each case is a one-byte key equal to field number times 8 plus wire type. Keys
                // 8, 16, 32, 40 and 48 are fields 1, 2, 4, 5 and 6 as varints, and 26 is field 3
                // as length-delimited (3 * 8 + 2).
                var tag = (int)keyByte;
                switch (tag)
                {
                    default:
                        // Any other byte begins an unknown or multi-byte key. ReadKey completes
                        // the key from the following bytes and SkipKey discards the field, so
                        // unknown fields are lost when the instance is serialized again.
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        {
                            // If field 1 occurs twice, the later value overwrites the earlier one.
                            instance.ActingHeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                    case 16:
                        {
                            instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                    case 26:
                        {
                            // A new nested instance is created only when none exists. Otherwise
                            // the length-delimited bytes are decoded into the existing object, so
                            // a second field 3 in the stream updates that object instead of
                            // replacing it.
                            if (instance.TargetEntityType == null)
                            {
                                instance.TargetEntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                            }
                            else
                            {
                                Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.TargetEntityType);
                            }

                            continue;
                        }

                    case 32:
                        {
                            // The flag stays false when field 4 is absent, because only a matching
                            // key assigns it.
                            instance.Destruction = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                    case 40:
                        {
                            instance.IsSupport = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                    case 48:
                        {
                            instance.ReturnHome = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                }
            }
            return instance;
        }
        public static DataBattleContextNetwork DeserializeLengthDelimited(System.IO.Stream stream, DataBattleContextNetwork instance)
        {
            // limit is the absolute offset just past this message's bytes: the varint prefix gives
            // the byte count, and Position, taken after the prefix, gives the start.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(true)
            {
                // Reaching limit exactly is the only normal exit. A field whose value ran beyond
                // limit causes a throw, because it consumed bytes outside this message.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    else
                    {
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                    }

                }
                var keyByte = stream.ReadByte();
                // The prefix promised bytes up to limit, so reaching the end of the stream before
                // it is an error rather than a normal finish.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                var tag = (int)keyByte;
                switch (tag)
                {
                    default:
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        {
                            instance.ActingHeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                    case 16:
                        {
                            instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                    case 26:
                        {
                            // Follows the same merge rule as the unbounded reader. The nested
                            // reader consumes its own length prefix, which keeps the position
                            // within this message's limit when the data is consistent.
                            if (instance.TargetEntityType == null)
                            {
                                instance.TargetEntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                            }
                            else
                            {
                                Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.TargetEntityType);
                            }

                            continue;
                        }

                    case 32:
                        {
                            instance.Destruction = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                    case 40:
                        {
                            instance.IsSupport = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                    case 48:
                        {
                            instance.ReturnHome = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                }
            }
            return instance;
        }
        public static DataBattleContextNetwork DeserializeLength(System.IO.Stream stream, int length, DataBattleContextNetwork instance)
        {
            // Bounded by the caller's length instead of a prefix, and the stream must report
            // Position.
            long limit = stream.Position + length;
            while(true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    else
                    {
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                    }

                }
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                var tag = (int)keyByte;
                switch (tag)
                {
                    default:
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        {
                            instance.ActingHeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                    case 16:
                        {
                            instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                    case 26:
                        {
                            if (instance.TargetEntityType == null)
                            {
                                instance.TargetEntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                            }
                            else
                            {
                                Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.TargetEntityType);
                            }

                            continue;
                        }

                    case 32:
                        {
                            instance.Destruction = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                    case 40:
                        {
                            instance.IsSupport = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                    case 48:
                        {
                            instance.ReturnHome = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                            continue;
                        }

                }
            }
            return instance;
        }
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        public static void Serialize(System.IO.Stream stream, DataBattleContextNetwork instance)
        {
            // msField is a MemoryStream taken from the shared stack. It is pushed back on the last
            // line, so the stack holds the same streams after the call as before.
            var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            // Fields 1 and 2 are always written with keys 8 and 16, even when their values are
            // zero.
            stream.WriteByte((byte)8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.ActingHeroId));
            stream.WriteByte((byte)16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)instance.TargetId));
            // Field 3 is written only when it is set, so a null TargetEntityType produces no key
            // 26 at all.
            if (instance.TargetEntityType != null)
            {
                stream.WriteByte((byte)26);
                // Clearing the borrowed stream first discards bytes from any earlier use, so its
                // Length is exactly the nested message's size.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(msField, instance.TargetEntityType);
                var field_TargetEntityTypeLength = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, field_TargetEntityTypeLength);
                // GetBuffer returns the internal array, which can be longer than the data, so only
                // the first Length bytes are copied.
                stream.Write(msField.GetBuffer(), 0, (int)field_TargetEntityTypeLength);
            }
            // The flags are always written, false included. For example, ids 5 and 7 with no
            // TargetEntityType and flags false, true, false give 08 05 10 07 20 00 28 01 30 00.
            stream.WriteByte((byte)32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Destruction);
            stream.WriteByte((byte)40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.IsSupport);
            stream.WriteByte((byte)48);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.ReturnHome);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        public static byte[] SerializeToBytes(DataBattleContextNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        public static void SerializeLengthDelimited(System.IO.Stream stream, DataBattleContextNetwork instance)
        {
            // The full body is built first to learn its length; for the example above that is 10
            // bytes, so the output starts with 0A.
            var data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)data.Length));
            stream.Write(data, 0, data.Length);
        }
    }

}
