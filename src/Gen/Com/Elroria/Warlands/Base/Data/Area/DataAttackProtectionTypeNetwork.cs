/*
 * Wraps one enum value (INVALID, POST_BATTLE_PROTECTION or SHIELD_PROTECTION) in a protocol buffer
 * message whose only field is number 1, encoded as a varint. Every byte-array and stream reader
 * passes its work to one of three parsing loops, and the loops differ only in where they stop: at
 * the end of the stream, at a length prefix read from the stream, or at a length the caller gives.
 * Writing goes through Serialize, and the byte-array and length-prefixed writers wrap it.
 * Serialize borrows a MemoryStream from the shared ProtocolParser.Stack and pushes it back before
 * it returns.
 */
using System;
namespace Gen.Com.Elroria.Warlands.Base.Data.Area
{
    [Serializable]
    public class DataAttackProtectionTypeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public DataAttackProtectionTypeNetwork()
        {
        }
        /// <summary>
        /// A new instance holds 0 here, which is INVALID, until a reader sets field 1.
        /// </summary>
        public DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType Value { get; set; }
        /// <summary>
        /// Decodes the buffer into this instance rather than into a new one, so fields the buffer
        /// lacks keep their earlier values; it returns this same object.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        /// <summary>
        /// Reads to the end of the stream, so the stream must hold this message and nothing after
        /// it; any trailing bytes would be parsed as more fields.
        /// </summary>
        public static DataAttackProtectionTypeNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new DataAttackProtectionTypeNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        public static DataAttackProtectionTypeNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new DataAttackProtectionTypeNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// The length counts bytes from the current stream position, and no prefix is read first.
        /// </summary>
        public static DataAttackProtectionTypeNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new DataAttackProtectionTypeNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static DataAttackProtectionTypeNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataAttackProtectionTypeNetwork();
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static DataAttackProtectionTypeNetwork Deserialize(byte[] buffer, DataAttackProtectionTypeNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Ends cleanly only when ReadByte returns -1 at a field boundary, so an empty stream
        /// yields an instance still set to INVALID. If field 1 appears more than once, the last
        /// occurrence wins.
        /// </summary>
        public static DataAttackProtectionTypeNetwork Deserialize(System.IO.Stream stream, DataAttackProtectionTypeNetwork instance)
        {
            while (true)
            {
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                // The switch tests the raw first key byte. This works because the key for field 1
                // with wire type 0 fits in one byte: (1 << 3) | 0 = 8.
                var tag = (int)keyByte;
                switch (tag)
                {
                    default:
                        // Any other byte starts a key that may span several bytes, so ReadKey is
                        // given the byte already consumed and reads the rest. SkipKey then skips
                        // that field's value.
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        {
                            // The varint is cast to int and then to the enum, so a number outside
                            // the three named members is kept as that raw number rather than
                            // rejected.
                            instance.Value = (DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                }
            }
            return instance;
        }
        public static DataAttackProtectionTypeNetwork DeserializeLengthDelimited(System.IO.Stream stream, DataAttackProtectionTypeNetwork instance)
        {
            // The prefix is a varint byte count. Adding Position, read after the prefix, gives the
            // absolute offset where this message ends, which means the stream must support
            // Position.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(true)
            {
                // Stopping exactly at limit is the normal end. Being past it means a field's value
                // ran over the prefix's count, and that is reported as an error.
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
                // Running out of bytes before limit is an error here, unlike in the plain reader,
                // because the prefix promised more bytes.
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
                            instance.Value = (DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                }
            }
            return instance;
        }
        public static DataAttackProtectionTypeNetwork DeserializeLength(System.IO.Stream stream, int length, DataAttackProtectionTypeNetwork instance)
        {
            // Uses the same bounded loop as the length-prefixed reader, but the end offset comes
            // from the caller's length.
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
                            instance.Value = (DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        public static void Serialize(System.IO.Stream stream, DataAttackProtectionTypeNetwork instance)
        {
            // The stream popped from the shared stack is pushed back on the last line, so the
            // stack holds the same streams after the call as before.
            var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            // Field 1 is always written, even when it is 0; SHIELD_PROTECTION encodes as the two
            // bytes 08 02.
            stream.WriteByte((byte)8);
            // Widening through int sign-extends, so a negative enum value would be written as a
            // 10-byte varint.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(int)instance.Value));
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        public static byte[] SerializeToBytes(DataAttackProtectionTypeNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Serializes into a temporary array first because the length prefix must be written before
        /// the body; SHIELD_PROTECTION comes out as 02 08 02.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, DataAttackProtectionTypeNetwork instance)
        {
            var data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)data.Length));
            stream.Write(data, 0, data.Length);
        }
        /// <summary>
        /// 0 is INVALID, so this is the value left by construction and by any stream that omits
        /// field 1.
        /// </summary>
        public enum DataAttackProtectionTypeType
        {
            INVALID = 0,
            POST_BATTLE_PROTECTION = 1,
            SHIELD_PROTECTION = 2,
        }

    }

}
