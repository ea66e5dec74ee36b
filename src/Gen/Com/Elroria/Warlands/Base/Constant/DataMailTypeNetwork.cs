/*
 * Holds one mail-type value plus an integer version and converts it to and from the protocol
 * buffer wire format through SilentOrbit's ProtocolParser. Every public entry point ends up in one
 * of three reading loops: Deserialize reads until the stream ends, DeserializeLengthDelimited
 * first reads a varint byte count, and DeserializeLength takes the count from the caller. Writing
 * runs the other way: Serialize emits both fields, SerializeToBytes gathers them into an array,
 * and SerializeLengthDelimited puts that array's length in front, which is the shape
 * DeserializeLengthDelimited reads back. DataMailNetwork embeds this message as its field 8.
 */
using System;
namespace Gen.Com.Elroria.Warlands.Base.Constant
{
    
    /// <summary>
    /// Both properties start at zero, so a fresh instance reads as SYSTEM with version 0 until a
    /// stream supplies field 1 or field 2.
    /// </summary>
    [global::System.Serializable]
    public class DataMailTypeNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public DataMailTypeNetwork()
        {
        }
        
        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        public DataMailTypeNetwork.DataMailTypeType Value { get; set; }
        
        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        public int Version { get; set; }
        
        
        /// <summary>
        /// These numbers are what travels on the wire for field 1; the reader casts whatever varint
        /// arrives straight to this enum, so a number outside 0 to 9 is kept as an unnamed enum
        /// value instead of causing an error.
        /// </summary>
        public enum DataMailTypeType
        {
            SYSTEM = 0,
            PLAYER = 1,
            ALLIANCE_INVITE = 2,
            BATTLE_REPORT = 3,
            ALLIANCE_WAR_REPORT = 4,
            ALLIANCE_WAR_CANCELED_REPORT = 5,
            ALLIANCE = 6,
            PATCH_NOTES = 7,
            TRADING_NOTES = 8,
            OUTPOST = 9
        }	
        
        /// <summary>
        /// Fills this existing object in place rather than creating a new one, so any field missing
        /// from the buffer keeps its current value.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer,this);
        }
        
        /// <summary>
        /// Reads until the stream reports end of data, so the stream must hold this one message and
        /// nothing after it.
        /// </summary>
        public static DataMailTypeNetwork Deserialize(global::System.IO.Stream stream)
        {
            DataMailTypeNetwork instance = new DataMailTypeNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static DataMailTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            DataMailTypeNetwork instance = new DataMailTypeNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// length counts the bytes the message occupies from the current Position, so the stream
        /// must support Position.
        /// </summary>
        public static DataMailTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            DataMailTypeNetwork instance = new DataMailTypeNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// The whole array is treated as one message; the wrapping MemoryStream is disposed once
        /// reading finishes.
        /// </summary>
        public static DataMailTypeNetwork Deserialize(byte[] buffer)
        {
            DataMailTypeNetwork instance = new DataMailTypeNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
   
        
        public static DataMailTypeNetwork Deserialize(byte[] buffer, DataMailTypeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Key bytes 8 and 16 are the protobuf tags for field 1 and field 2 with varint wire type,
        /// (1&lt;&lt;3)|0 and (2&lt;&lt;3)|0. If a field appears twice, the later value overwrites
        /// the earlier one.
        /// </summary>
        public static DataMailTypeNetwork Deserialize(global::System.IO.Stream stream, DataMailTypeNetwork instance)
        {
            while (true)
            {
                int key = stream.ReadByte();
                // Hitting end of data is the normal way out of this loop; an empty stream leaves
                // the instance unchanged.
                if (key == -1)
                    break;
                switch (key)
                {
                    
                    case 8:
                        instance.Value = (DataMailTypeNetwork.DataMailTypeType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        // The varint is read as 64 bits and cast to int, keeping the low 32 bits;
                        // a negative Version, which Serialize writes as a ten-byte sign-extended
                        // varint, therefore comes back as the same negative number.
                        instance.Version = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Any other byte starts a key for a field this class does not handle;
                        // ReadKey decodes the full key, which may continue past this first byte,
                        // and SkipKey moves past its value according to its wire type so unknown
                        // fields are ignored.
                        var pair = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = pair.Field;
                        // Field number 0 is never valid in protobuf, so finding it means the
                        // stream is misaligned or corrupt.
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, pair);
                        continue;
                }
            }
            
            return instance;
        }
        
        public static DataMailTypeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, DataMailTypeNetwork instance)
        {
            // The varint prefix gives the message size; for example, a prefix of 4 that leaves
            // Position at 10 sets limit to 14.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (true)
            {
                // Reading has to land exactly on limit; a value that runs past it means the prefix
                // and the content disagree, so it throws.
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int key = stream.ReadByte();
                // Inside a sized message, running out of data before the limit is an error, unlike
                // in the open-ended Deserialize.
                if (key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key)
                {
                    
                    case 8:
                        instance.Value = (DataMailTypeNetwork.DataMailTypeType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.Version = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        
        public static DataMailTypeNetwork DeserializeLength(global::System.IO.Stream stream, int length, DataMailTypeNetwork instance)
        {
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
                        instance.Value = (DataMailTypeNetwork.DataMailTypeType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.Version = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        
        public static void Serialize(global::System.IO.Stream stream, DataMailTypeNetwork instance)
        {
            var _ms2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            // Both fields are written even when they are zero, with no default skipping; Value
            // BATTLE_REPORT and Version 1 give the four bytes 08 03 10 01.
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
            
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Version);
            
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(_ms2);
        }
        
        public static byte[] SerializeToBytes(DataMailTypeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies only the bytes actually written, not the stream's spare capacity.
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, DataMailTypeNetwork instance)
        {
            // The message is serialized first so its size is known; for the four-byte example
            // above the output is 04 08 03 10 01.
            byte[] buffer = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
        
    }
    
}
