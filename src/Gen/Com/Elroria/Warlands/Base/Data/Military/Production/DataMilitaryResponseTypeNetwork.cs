/*
 * Carries one response-type enum as a protocol buffer message with a single varint field, number
 * 1. Reading goes through one of three loops: to the end of the stream, up to a varint length
 * prefix read first, or up to a length the caller passes. Each loop stores field 1 and skips any
 * other field. Writing emits key byte 8 and the value's varint, and the length-delimited writer
 * prefixes that payload with its byte count, matching what DeserializeLengthDelimited expects.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code


using System.Collections.Generic;
using System;
using System.Linq;

namespace Gen.Com.Elroria.Warlands.Base.Data.Military.Production
{
    [global::System.Serializable]
    public class DataMilitaryResponseTypeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf 
    {
        public DataMilitaryResponseTypeNetwork() {}

        /// <summary>
        /// Defaults to 0 (START) on a new instance. Decoding into an existing instance keeps the
        /// old value when field 1 is absent.
        /// </summary>
        public DataMilitaryResponseTypeType Value {get;set;}


        /// <summary>
        /// These numbers are what travels on the wire, so changing one alters the meaning of
        /// already encoded messages.
        /// </summary>
        public enum DataMilitaryResponseTypeType
        {
            
            START = 0,
            FINISH = 1,
            CANCEL = 2,
            SKIP = 3,
            DOUBLE = 4,
            SKIP_ALL = 5,
            TRASH = 6,
        }
        /// <summary>
        /// Fills this instance rather than a new one, so fields missing from the buffer keep their
        /// current values.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        public static DataMilitaryResponseTypeNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new DataMilitaryResponseTypeNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static DataMilitaryResponseTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new DataMilitaryResponseTypeNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static DataMilitaryResponseTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new DataMilitaryResponseTypeNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// The whole buffer is treated as one message, because the unbounded loop reads until the
        /// MemoryStream is exhausted.
        /// </summary>
        public static DataMilitaryResponseTypeNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataMilitaryResponseTypeNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataMilitaryResponseTypeNetwork Deserialize(byte[] buffer, DataMilitaryResponseTypeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataMilitaryResponseTypeNetwork Deserialize(global::System.IO.Stream stream, DataMilitaryResponseTypeNetwork instance)
        {
            // Ends only at end of stream, so any bytes after this message would be read as more
            // fields of it.
            while(true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Key byte 8 means field 1, wire type 0. Other bytes start a key whose remaining
                // bytes, if any, ReadKey reads.
                switch (keyByte)
                {
                            case 8:
                                // No range check: a number outside 0..6 becomes an undefined enum
                                // value. A repeated field 1 overwrites the earlier one.
                                instance.Value = (DataMilitaryResponseTypeType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
            
                            default:
                                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                                // Field 0 cannot appear in a well-formed key, so it is reported as
                                // corrupt input instead of being skipped.
                                if (key.Field == 0)
                                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                }
            }
            
        
            return instance;
        }

        public static DataMilitaryResponseTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataMilitaryResponseTypeNetwork instance)
        {
            // Example: for the input 02 08 05 with Position 0, the prefix gives 2, and after it
            // Position is 1, so limit is 3.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                            limit += stream.Position;
            while(true)
            {
                // Landing exactly on limit finishes the message; a field whose bytes cross limit
                // leaves Position beyond it and throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // End of stream before limit means the data was cut short, so it throws instead of
                // returning a partial result.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                            case 8:
                                instance.Value = (DataMilitaryResponseTypeType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

        public static DataMilitaryResponseTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataMilitaryResponseTypeNetwork instance)
        {
                       // The caller supplies the byte count, for example when a length prefix was
                       // already read elsewhere; 0 reads nothing.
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
                                instance.Value = (DataMilitaryResponseTypeType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

        public static void Serialize(global::System.IO.Stream stream, DataMilitaryResponseTypeNetwork instance)
        {
						System.IO.MemoryStream ms;
			ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();stream.WriteByte(8);
                        // Written even for the default START, so every output holds at least the
                        // two bytes 08 00; CANCEL gives 08 02.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        /// <summary>
        /// Example: SKIP_ALL serializes to 08 05.
        /// </summary>
        public static byte[] SerializeToBytes(DataMilitaryResponseTypeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataMilitaryResponseTypeNetwork instance)
        {
            // Serializing to an array first gives the length needed for the prefix; TRASH is
            // written as 02 08 06.
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }

    }

}

#endregion
