/*
 * Moves an AreaId and an XmlId between objects and protocol buffer bytes as varint fields 1 and 2.
 * Every byte-array and stream entry point feeds one of three readers that share the same key
 * switch and differ only in where they stop: at end of stream, at the end a varint length prefix
 * gives, or after a byte count the caller supplies. Writing goes the other way through Serialize,
 * and SerializeLengthDelimited adds the prefix that DeserializeLengthDelimited reads back.
 */
#pragma warning disable 1591, 0612
using System;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
    [Serializable]
    public class RequestAskForAllianceHelpNetwork : IProtoBuf
    {
        public RequestAskForAllianceHelpNetwork()
        {
        }
        
        
        /// <summary>
        /// Field 1. A wire value above int range, such as 4294967297, is cut to its low 32 bits on
        /// reading and comes back as 1.
        /// </summary>
        public int AreaId { get; set; }
        
        /// <summary>
        /// Field 2, key byte 16.
        /// </summary>
        public int XmlId { get; set; }
        
        /// <summary>
        /// Overwrites only the fields present in the buffer on this object and returns it, so
        /// reusing an object merges old and new values.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Consumes the rest of the stream, so nothing may follow the message in it.
        /// </summary>
        public static RequestAskForAllianceHelpNetwork Deserialize(global::System.IO.Stream stream)
        {
            RequestAskForAllianceHelpNetwork instance = new RequestAskForAllianceHelpNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static RequestAskForAllianceHelpNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            RequestAskForAllianceHelpNetwork instance = new RequestAskForAllianceHelpNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAskForAllianceHelpNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            RequestAskForAllianceHelpNetwork instance = new RequestAskForAllianceHelpNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static RequestAskForAllianceHelpNetwork Deserialize(byte[] buffer)
        {
            RequestAskForAllianceHelpNetwork instance = new RequestAskForAllianceHelpNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        public static RequestAskForAllianceHelpNetwork Deserialize(byte[] buffer, RequestAskForAllianceHelpNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Fields may arrive in any order; each key selects its property, and a field seen twice
        /// keeps its last value.
        /// </summary>
        public static RequestAskForAllianceHelpNetwork Deserialize(global::System.IO.Stream stream, RequestAskForAllianceHelpNetwork instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                // Key 8 is field 1 (AreaId) with wire type varint.
                case 8:
                    instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                // Key 16 is (2 << 3) | 0: field 2 (XmlId) with wire type varint.
                case 16:
                    instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    // Keys that match neither case, such as a field this class does not define,
                    // are decoded in full, possibly over several bytes, and their values skipped
                    // so parsing resumes at the next key.
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    // A field number of 0 is never valid and means the stream is misaligned or
                    // corrupt.
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            return instance;

        }
        
        public static RequestAskForAllianceHelpNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestAskForAllianceHelpNetwork instance)
        {
            // Reads the byte count that SerializeLengthDelimited wrote, then turns it into an
            // absolute end position; this needs a stream whose Position is meaningful.
            long length = ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                // Inside a declared length, reaching end of stream means the input was truncated.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            // Position can only be past the end here when the last value ran over the boundary,
            // and that case is rejected.
            if (stream.Position != length)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static RequestAskForAllianceHelpNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestAskForAllianceHelpNetwork instance)
        {
            // For Position 4 and length 5 the limit is 9, so exactly bytes 4 through 8 are parsed.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            if (stream.Position != limit)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        /// <summary>
        /// Both fields are written in field-number order, zeros included: AreaId 5 and XmlId 300
        /// give 08 05 10 AC 02.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, RequestAskForAllianceHelpNetwork instance)
        {
            var msField0 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField0);
        }
        
        public static byte[] SerializeToBytes(RequestAskForAllianceHelpNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// The body from SerializeToBytes is written after its length, so the five bytes above
        /// become 05 08 05 10 AC 02.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestAskForAllianceHelpNetwork instance)
        {
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, unchecked((uint)data.Length));
            stream.Write(data, 0, data.Length);
        }
        
    }
    
}
#pragma warning restore 1591, 0612
