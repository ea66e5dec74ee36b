/*
 * Encodes and decodes a single BattleId as varint field 1 of a protocol buffer message. Decoding
 * enters through stream, length-delimited, fixed-length or byte-array overloads. The byte-array
 * forms and ToObject wrap the bytes in a MemoryStream and read it to the end, while the two
 * bounded readers stop at a computed end position and check that they landed on it. Encoding
 * writes the one field, and SerializeLengthDelimited puts its byte count in front.
 */
#pragma warning disable 1591, 0612
using System;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Battle
{
    [Serializable]
    public class RequestBattleInfoNetwork : IProtoBuf
    {
        public RequestBattleInfoNetwork()
        {
        }
        
        
        /// <summary>
        /// Holds 0 until a field 1 varint is read; a BattleId of 150 goes on the wire as 96 01, low
        /// 7 bits first, with the high bit marking that another byte follows.
        /// </summary>
        public int BattleId { get; set; }
        
        /// <summary>
        /// Decodes into this instance itself; properties not present in the buffer are kept, not
        /// reset to 0.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        public static RequestBattleInfoNetwork Deserialize(global::System.IO.Stream stream)
        {
            RequestBattleInfoNetwork instance = new RequestBattleInfoNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        public static RequestBattleInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            RequestBattleInfoNetwork instance = new RequestBattleInfoNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestBattleInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            RequestBattleInfoNetwork instance = new RequestBattleInfoNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// The using statement disposes the MemoryStream once the single Deserialize call has
        /// finished.
        /// </summary>
        public static RequestBattleInfoNetwork Deserialize(byte[] buffer)
        {
            RequestBattleInfoNetwork instance = new RequestBattleInfoNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        public static RequestBattleInfoNetwork Deserialize(byte[] buffer, RequestBattleInfoNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads key after key until ReadByte returns -1, so the whole remaining stream is taken as
        /// one message; an empty stream returns the instance unchanged.
        /// </summary>
        public static RequestBattleInfoNetwork Deserialize(global::System.IO.Stream stream, RequestBattleInfoNetwork instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                // Only the single-byte key 8, field 1 as a varint, maps to BattleId.
                case 8:
                    instance.BattleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    // Other keys are decoded fully so SkipKey knows the wire type and can step
                    // over the value, which keeps unknown fields from breaking the parse.
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    // A zero field number cannot come from a valid encoder.
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            return instance;

        }
        
        public static RequestBattleInfoNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestBattleInfoNetwork instance)
        {
            // The length prefix counts the bytes after itself, so the position reached after
            // reading it is added.
            long length = ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            // An empty body (prefix 0) skips the loop and returns the instance unchanged.
            while (stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                // End of stream inside the declared length means the input was cut short.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                case 8:
                    instance.BattleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            // Catches a value whose bytes ran beyond the declared end.
            if (stream.Position != length)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static RequestBattleInfoNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestBattleInfoNetwork instance)
        {
            // The bound is measured from wherever the stream is now, not from its start.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                case 8:
                    instance.BattleId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// BattleId is always written, so even 0 produces the two bytes 08 00.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, RequestBattleInfoNetwork instance)
        {
            var msField0 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BattleId);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField0);
        }
        
        public static byte[] SerializeToBytes(RequestBattleInfoNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Writes the body's length first: BattleId 150 yields the body 08 96 01 and the output 03
        /// 08 96 01.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestBattleInfoNetwork instance)
        {
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, unchecked((uint)data.Length));
            stream.Write(data, 0, data.Length);
        }
        
    }
    
}
#pragma warning restore 1591, 0612
