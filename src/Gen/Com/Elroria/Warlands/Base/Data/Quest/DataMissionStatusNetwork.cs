/*
 * Wraps one mission-status enum in a protocol buffer message holding a single varint field, number
 * 1. The Deserialize overloads share one reading pattern in three variants: read until end of
 * stream, read a varint length prefix and stop there, or stop after a length supplied by the
 * caller. Unknown fields are stepped over, and field 0 is rejected as corrupt. Serialize always
 * emits key byte 8 plus the value, and SerializeLengthDelimited prepends the payload length so
 * DeserializeLengthDelimited can find where the message ends.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code


using System.Collections.Generic;
using System;
using System.Linq;

namespace Gen.Com.Elroria.Warlands.Base.Data.Quest
{
    [global::System.Serializable]
    public class DataMissionStatusNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf 
    {
        public DataMissionStatusNetwork() {}

        /// <summary>
        /// 0 (ACCEPTABLE) on a fresh instance. A message lacking field 1 does not reset it.
        /// </summary>
        public DataMissionStatusType Value {get;set;}


        /// <summary>
        /// Member numbers are the wire values; renumbering breaks decoding of data encoded with the
        /// old numbers.
        /// </summary>
        public enum DataMissionStatusType
        {
            
            ACCEPTABLE = 0,
            IN_PROGRESS = 1,
            COLLECTABLE = 2,
            FINISHED = 3,
        }
        /// <summary>
        /// Writes the decoded fields into this object and returns it, leaving Value alone if field
        /// 1 is missing.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        public static DataMissionStatusNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new DataMissionStatusNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static DataMissionStatusNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new DataMissionStatusNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static DataMissionStatusNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new DataMissionStatusNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        public static DataMissionStatusNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataMissionStatusNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Lets the caller reuse an existing instance; only fields found in the buffer replace its
        /// values.
        /// </summary>
        public static DataMissionStatusNetwork Deserialize(byte[] buffer, DataMissionStatusNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataMissionStatusNetwork Deserialize(global::System.IO.Stream stream, DataMissionStatusNetwork instance)
        {
            // Returns when ReadByte gives -1, so an empty input yields the default ACCEPTABLE for
            // a new instance.
            while(true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // 8 is the one-byte key for field 1 as a varint (1 << 3 | 0). Anything else goes
                // to ReadKey as the start of a key.
                switch (keyByte)
                {
                            case 8:
                                // Casting to Int32 and then the enum does not check the number, so
                                // 9 would be stored though no member has it. With two field 1
                                // entries, the later one is kept.
                                instance.Value = (DataMissionStatusType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
            
                            default:
                                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                                if (key.Field == 0)
                                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                // Skips the unknown field according to its wire type, so messages
                                // with extra fields still decode.
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                }
            }
            
        
            return instance;
        }

        public static DataMissionStatusNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataMissionStatusNetwork instance)
        {
            // Example: for 02 08 03 read from Position 0, the prefix is 2, Position becomes 1, and
            // limit is 3.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                            limit += stream.Position;
            while(true)
            {
                // An exact match with limit ends the loop; overshooting means a field ran past the
                // declared length and throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Unlike the unbounded loop, end of stream here is an error, since limit promised
                // more bytes.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                            case 8:
                                instance.Value = (DataMissionStatusType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
            
                            default:
                                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                                if (key.Field == 0)
                                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                }
            }
            
        
            return instance;
        }

        public static DataMissionStatusNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataMissionStatusNetwork instance)
        {
                       // The limit is the current Position plus length; with length 0 the loop
                       // exits immediately.
                       long limit = stream.Position + length;
            while(true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                            case 8:
                                instance.Value = (DataMissionStatusType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
            
                            default:
                                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                                if (key.Field == 0)
                                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                }
            }
            
        
            return instance;
        }
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        public static void Serialize(global::System.IO.Stream stream, DataMissionStatusNetwork instance)
        {
						System.IO.MemoryStream ms;
			ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();stream.WriteByte(8);
                        // Emitted regardless of value, so ACCEPTABLE is 08 00 and IN_PROGRESS is
                        // 08 01.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        /// <summary>
        /// Example: FINISHED produces 08 03.
        /// </summary>
        public static byte[] SerializeToBytes(DataMissionStatusNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataMissionStatusNetwork instance)
        {
            // The payload is produced first to learn its length; COLLECTABLE gives 02 08 02 on the
            // stream.
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }

    }

}

#endregion
