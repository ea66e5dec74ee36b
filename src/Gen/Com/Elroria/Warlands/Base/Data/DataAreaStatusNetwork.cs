/*
 * Holds one enum value, RUINS or CASTLE, and reads and writes it as a protocol buffer message with
 * a single varint field numbered 1. Three parsing loops do the work: one runs to the end of the
 * stream, one stops at a length prefix it reads first, and one stops at a length the caller
 * supplies. The other readers only create an instance or wrap a byte array in a MemoryStream
 * before calling one of these loops. Serialize writes the field, and the byte-array and
 * length-prefixed writers build on it, borrowing a stream from the shared ProtocolParser.Stack and
 * returning it.
 */
using System;
namespace Gen.Com.Elroria.Warlands.Base.Data
{
    [Serializable]
    public class DataAreaStatusNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public DataAreaStatusNetwork()
        {
        }
        /// <summary>
        /// Defaults to 0, which is RUINS. A message without field 1 therefore decodes as RUINS and
        /// cannot be told apart from one that sent RUINS explicitly.
        /// </summary>
        public DataAreaStatusNetwork.DataAreaStatusType Value { get; set; }
        /// <summary>
        /// Overwrites only the fields found in the buffer, keeps this object's other state, and
        /// returns this object.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        public static DataAreaStatusNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new DataAreaStatusNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        public static DataAreaStatusNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new DataAreaStatusNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static DataAreaStatusNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new DataAreaStatusNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// Wraps the array in a MemoryStream, so the whole array is treated as one message.
        /// </summary>
        public static DataAreaStatusNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataAreaStatusNetwork();
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static DataAreaStatusNetwork Deserialize(byte[] buffer, DataAreaStatusNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Reading stops at the first -1 from ReadByte, so everything left in the stream is taken
        /// as part of this message.
        /// </summary>
        public static DataAreaStatusNetwork Deserialize(System.IO.Stream stream, DataAreaStatusNetwork instance)
        {
            while (true)
            {
                var keyByte = stream.ReadByte();
                if (keyByte == -1)
                {
                    break;
                }
                // Key byte 8 is field 1 with the varint wire type, (1 << 3) | 0. Matching it
                // directly handles the only known field without a full key decode.
                var tag = (int)keyByte;
                switch (tag)
                {
                    default:
                        // Other keys, including multi-byte ones, are decoded from the consumed
                        // byte plus the bytes that follow. Field number 0 is never valid in the
                        // wire format, so it is treated as corrupt input.
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        // Unknown fields are skipped rather than stored, so serializing the
                        // instance again drops them.
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    case 8:
                        {
                            // A value such as 5, which names no member, is stored as that number,
                            // because the cast does not check it against RUINS and CASTLE.
                            instance.Value = (DataAreaStatusNetwork.DataAreaStatusType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                }
            }
            return instance;
        }
        public static DataAreaStatusNetwork DeserializeLengthDelimited(System.IO.Stream stream, DataAreaStatusNetwork instance)
        {
            // Example: a prefix of 02 followed by 08 01 sets limit to the position after the
            // prefix plus 2. The loop reads CASTLE and ends exactly at that offset.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(true)
            {
                // Going past limit means the last field's value crossed into bytes that belong to
                // whatever follows this message.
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
                // End of stream before limit means the data is shorter than its prefix said.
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
                            instance.Value = (DataAreaStatusNetwork.DataAreaStatusType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        }

                }
            }
            return instance;
        }
        public static DataAreaStatusNetwork DeserializeLength(System.IO.Stream stream, int length, DataAreaStatusNetwork instance)
        {
            // The caller must make length match the bytes that belong to this message; nothing is
            // read to check it.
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
                            instance.Value = (DataAreaStatusNetwork.DataAreaStatusType)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        public static void Serialize(System.IO.Stream stream, DataAreaStatusNetwork instance)
        {
            // The stream from the shared stack is only borrowed and returned here, since there is
            // no nested field to buffer.
            var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            // Field 1 is written unconditionally: CASTLE becomes 08 01 and RUINS becomes 08 00.
            stream.WriteByte((byte)8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, ((ulong)(int)instance.Value));
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        public static byte[] SerializeToBytes(DataAreaStatusNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// The body's length is known only after SerializeToBytes, so the body is built in memory
        /// before the varint prefix and the body are written; CASTLE gives 02 08 01.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, DataAreaStatusNetwork instance)
        {
            var data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, ((uint)data.Length));
            stream.Write(data, 0, data.Length);
        }
        public enum DataAreaStatusType
        {
            RUINS = 0,
            CASTLE = 1,
        }

    }

}
