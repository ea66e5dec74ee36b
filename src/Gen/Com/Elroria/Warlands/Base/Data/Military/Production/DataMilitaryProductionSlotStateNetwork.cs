/*
 * Wraps a single production-slot state in a protobuf message and reads and writes it through
 * SilentOrbit's ProtocolParser. The byte-array and no-instance overloads create or wrap what they
 * need and then pass it to one of three loops: one that reads until the stream ends, one that
 * first reads a varint size prefix, and one that is given the size by its caller. On the way out,
 * Serialize writes the single field, SerializeToBytes collects it into an array, and
 * SerializeLengthDelimited adds the size prefix that the delimited reader expects. Nothing is
 * shared between calls beyond the instance passed in.
 */
using System;
namespace Gen.Com.Elroria.Warlands.Base.Data.Military.Production
{
    
    /// <summary>
    /// A new instance has Value 0, which is DOUBLED_LVL3, so a message that omits field 1 reads as
    /// that state.
    /// </summary>
    [global::System.Serializable]
    public class DataMilitaryProductionSlotStateNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public DataMilitaryProductionSlotStateNetwork()
        {
        }
        
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        public DataMilitaryProductionSlotStateNetwork.DataMilitaryProductionSlotStateType Value { get; set; }
        
        /// <summary>
        /// The numeric values are what goes on the wire; the reader casts the received varint
        /// directly, so a number such as 7 is stored as an unnamed enum value rather than rejected.
        /// </summary>
        public enum DataMilitaryProductionSlotStateType
        {
            DOUBLED_LVL3 = 0,
            DOUBLED_LVL2 = 1,
            DOUBLED_LVL1 = 2,
            NORMAL = 3
        }	
        
        /// <summary>
        /// Overwrites this object's fields from the buffer and returns the same object; fields
        /// absent from the buffer are left as they were.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer,this);
        }
        
        /// <summary>
        /// The stream must end right after the message, because reading stops only at end of data.
        /// </summary>
        public static DataMilitaryProductionSlotStateNetwork Deserialize(global::System.IO.Stream stream)
        {
            DataMilitaryProductionSlotStateNetwork instance = new DataMilitaryProductionSlotStateNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static DataMilitaryProductionSlotStateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            DataMilitaryProductionSlotStateNetwork instance = new DataMilitaryProductionSlotStateNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the message size in bytes from the current Position; the stream must
        /// support Position.
        /// </summary>
        public static DataMilitaryProductionSlotStateNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            DataMilitaryProductionSlotStateNetwork instance = new DataMilitaryProductionSlotStateNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// The whole buffer is read as one message, and the MemoryStream around it is disposed
        /// afterwards.
        /// </summary>
        public static DataMilitaryProductionSlotStateNetwork Deserialize(byte[] buffer)
        {
            DataMilitaryProductionSlotStateNetwork instance = new DataMilitaryProductionSlotStateNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
   
        
        public static DataMilitaryProductionSlotStateNetwork Deserialize(byte[] buffer, DataMilitaryProductionSlotStateNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Key byte 8 is field 1 with varint wire type, (1&lt;&lt;3)|0; if it appears more than
        /// once, the last value wins.
        /// </summary>
        public static DataMilitaryProductionSlotStateNetwork Deserialize(global::System.IO.Stream stream, DataMilitaryProductionSlotStateNetwork instance)
        {
            while (true)
            {
                int key = stream.ReadByte();
                // End of data ends the message; an empty stream leaves Value unchanged.
                if (key == -1)
                    break;
                switch (key)
                {
                    case 8:
                        instance.Value = (DataMilitaryProductionSlotStateNetwork.DataMilitaryProductionSlotStateType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Unknown fields are decoded by ReadKey, whose key may be several bytes
                        // long, and skipped by SkipKey according to their wire type, so extra
                        // fields do not stop the read.
                        var pair = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = pair.Field;
                        // Protobuf never uses field number 0, so this signals a misaligned or
                        // damaged stream.
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static DataMilitaryProductionSlotStateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataMilitaryProductionSlotStateNetwork instance)
        {
            // For example, a prefix of 2 that leaves Position at 5 gives a limit of 7, and the
            // loop ends once both bytes of the field are consumed.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (true)
            {
                // The position must match limit exactly; going beyond it means a value crossed the
                // declared size, which throws.
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                // Within a sized message, running out of data before the limit counts as an error
                // instead of a normal end.
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    case 8:
                        instance.Value = (DataMilitaryProductionSlotStateNetwork.DataMilitaryProductionSlotStateType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var pair = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = pair.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            

            return instance;
        }
        
        public static DataMilitaryProductionSlotStateNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataMilitaryProductionSlotStateNetwork instance)
        {
            // Same bounds logic as the delimited reader, except that the caller supplies the size,
            // so no prefix is read here.
            long limit = stream.Position + length;
            while (true)
            {
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    case 8:
                        instance.Value = (DataMilitaryProductionSlotStateNetwork.DataMilitaryProductionSlotStateType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        var pair = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = pair.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            
            return instance;
        }
        
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        public static void Serialize(global::System.IO.Stream stream, DataMilitaryProductionSlotStateNetwork instance)
        {
            var _ms2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            // The field is always written, even for DOUBLED_LVL3 (0); NORMAL produces the two
            // bytes 08 03.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(_ms2);
        }
        
        public static byte[] SerializeToBytes(DataMilitaryProductionSlotStateNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns only the written bytes.
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataMilitaryProductionSlotStateNetwork instance)
        {
            // Serializing first gives the size for the prefix; NORMAL becomes 02 08 03.
            byte[] buffer = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        
    }
    
}
