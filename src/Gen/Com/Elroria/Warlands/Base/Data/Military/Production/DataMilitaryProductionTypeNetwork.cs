/*
 * Encodes and decodes one production-type enum as a protocol buffer message whose only field,
 * number 1, is a varint. Every Deserialize overload ends in one of three loops that differ only in
 * where they stop: at end of stream, after a varint length prefix read first, or after a length
 * the caller gives. Serialize writes the field as key byte 8 followed by the value's varint.
 * SerializeToBytes and SerializeLengthDelimited build on it, so output from
 * SerializeLengthDelimited is read back by DeserializeLengthDelimited. Fields other than 1 are
 * skipped when reading.
 */
#pragma warning disable 1591, 0612, 3021

#region Designer generated code


using System.Collections.Generic;
using System;
using System.Linq;

namespace Gen.Com.Elroria.Warlands.Base.Data.Military.Production
{
    [global::System.Serializable]
    public class DataMilitaryProductionTypeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf 
    {
        public DataMilitaryProductionTypeNetwork() {}

        /// <summary>
        /// Starts at 0 (SOLDIER). A message without field 1 leaves whatever value the instance
        /// already had.
        /// </summary>
        public DataMilitaryProductionTypeType Value {get;set;}


        /// <summary>
        /// The numbers are the values sent on the wire, so renumbering a member changes how
        /// existing encoded data decodes.
        /// </summary>
        public enum DataMilitaryProductionTypeType
        {
            
            SOLDIER = 0,
            TOOL = 1,
            WOUNDED = 2,
        }
        /// <summary>
        /// Decodes into this same instance and returns it; Value is only overwritten if the buffer
        /// contains field 1.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Reads until the stream ends, so it suits a stream holding exactly one message; for a
        /// message followed by other data use DeserializeLengthDelimited.
        /// </summary>
        public static DataMilitaryProductionTypeNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new DataMilitaryProductionTypeNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static DataMilitaryProductionTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new DataMilitaryProductionTypeNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static DataMilitaryProductionTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new DataMilitaryProductionTypeNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        public static DataMilitaryProductionTypeNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataMilitaryProductionTypeNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataMilitaryProductionTypeNetwork Deserialize(byte[] buffer, DataMilitaryProductionTypeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static DataMilitaryProductionTypeNetwork Deserialize(global::System.IO.Stream stream, DataMilitaryProductionTypeNetwork instance)
        {
            // Stops only when ReadByte returns -1; an empty stream leaves Value unchanged.
            while(true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Byte 8 is the key for field 1 with wire type 0 (1 << 3 | 0). Any other byte is
                // taken as the first byte of a key that ReadKey completes.
                switch (keyByte)
                {
                            case 8:
                                // The varint is cast to Int32 and then to the enum with no check
                                // that it names a defined member, so an unknown number such as 7
                                // is stored as is. If field 1 appears twice, the last one wins.
                                instance.Value = (DataMilitaryProductionTypeType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                                continue;
            
                            default:
                                var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                                // A field number of 0 never occurs in a valid key, so it is
                                // treated as corrupt input rather than skipped.
                                if (key.Field == 0)
                                    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                // SkipKey uses the key's wire type to step over the unknown
                                // field's payload.
                                global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                continue;
                }
            }
            
        
            return instance;
        }

        public static DataMilitaryProductionTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataMilitaryProductionTypeNetwork instance)
        {
            // Example: for bytes 02 08 01 at Position 0, the prefix 2 is read, Position becomes 1
            // and limit becomes 3. The stream must report Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                            limit += stream.Position;
            while(true)
            {
                // Reaching limit exactly ends the message; going past it means the last field ran
                // over the declared length, which is an error.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Here end of stream before limit is an error, unlike the unbounded loop, which
                // treats it as the normal end.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                            case 8:
                                instance.Value = (DataMilitaryProductionTypeType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

        public static DataMilitaryProductionTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataMilitaryProductionTypeNetwork instance)
        {
                       // length is counted from the current Position; a length of 0 returns at
                       // once with Value unchanged.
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
                                instance.Value = (DataMilitaryProductionTypeType)(global::System.Int32)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

        public static void Serialize(global::System.IO.Stream stream, DataMilitaryProductionTypeNetwork instance)
        {
						System.IO.MemoryStream ms;
			ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();stream.WriteByte(8);
                        // Always written, even for 0, so SOLDIER encodes as 08 00 and TOOL as 08
                        // 01.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        /// <summary>
        /// Example: Value WOUNDED gives the two bytes 08 02.
        /// </summary>
        public static byte[] SerializeToBytes(DataMilitaryProductionTypeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataMilitaryProductionTypeNetwork instance)
        {
            // The payload is built first so its length is known; with WOUNDED this writes 02 08
            // 02.
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }

    }

}

#endregion
