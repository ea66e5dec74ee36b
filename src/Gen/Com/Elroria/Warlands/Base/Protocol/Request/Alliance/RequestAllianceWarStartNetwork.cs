/*
 * Carries one integer, DefenderAllianceId, to and from the protocol buffer wire format as varint
 * field 1. Every Deserialize overload ends in one of three stream readers: one reads to end of
 * stream, one starts with a varint length prefix, and one is bounded by a length the caller gives.
 * Serialize writes the field, SerializeToBytes captures it into an array, and
 * SerializeLengthDelimited puts the array's length in front, which is the form
 * DeserializeLengthDelimited reads back.
 */
#pragma warning disable 1591, 0612
using System;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance
{
    [Serializable]
    public class RequestAllianceWarStartNetwork : IProtoBuf
    {
        public RequestAllianceWarStartNetwork()
        {
        }
        
        
        /// <summary>
        /// Sent as the int cast to ulong, so -1 sign-extends to 18446744073709551615 and takes ten
        /// varint bytes; reading casts back to int and keeps the low 32 bits, which restores -1.
        /// </summary>
        public int DefenderAllianceId { get; set; }
        
        /// <summary>
        /// Decodes into this existing object rather than a new one and returns it, so any field
        /// missing from the buffer keeps its current value.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Reads until the stream reports its end, so the stream must hold exactly one message with
        /// nothing after it.
        /// </summary>
        public static RequestAllianceWarStartNetwork Deserialize(global::System.IO.Stream stream)
        {
            RequestAllianceWarStartNetwork instance = new RequestAllianceWarStartNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the message, as SerializeLengthDelimited writes it.
        /// </summary>
        public static RequestAllianceWarStartNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            RequestAllianceWarStartNetwork instance = new RequestAllianceWarStartNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAllianceWarStartNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            RequestAllianceWarStartNetwork instance = new RequestAllianceWarStartNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static RequestAllianceWarStartNetwork Deserialize(byte[] buffer)
        {
            RequestAllianceWarStartNetwork instance = new RequestAllianceWarStartNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        public static RequestAllianceWarStartNetwork Deserialize(byte[] buffer, RequestAllianceWarStartNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// A missing field leaves the property untouched, and a repeated field is simply assigned
        /// again, so the last occurrence wins.
        /// </summary>
        public static RequestAllianceWarStartNetwork Deserialize(global::System.IO.Stream stream, RequestAllianceWarStartNetwork instance)
        {
            while (true)
            {
                // Reaching end of stream is the normal way out of this loop; the bounded readers
                // below treat it as an error instead.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                // Key byte 8 is (1 << 3) | 0: field 1 with wire type varint.
                case 8:
                    instance.DefenderAllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    // Any other key, including field 1 under another wire type such as byte 10, is
                    // decoded in full and its value skipped, leaving DefenderAllianceId unchanged.
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    // Field number 0 never occurs in valid protocol buffer data, so it signals a
                    // corrupt or misaligned stream.
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            return instance;

        }
        
        public static RequestAllianceWarStartNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestAllianceWarStartNetwork instance)
        {
            // The prefix is itself a varint; adding the position just after it turns the length
            // into an absolute end position, so the stream needs a meaningful Position, as
            // MemoryStream has.
            long length = ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                case 8:
                    instance.DefenderAllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            // The loop stops once Position reaches or passes the end; a value that straddled the
            // boundary leaves Position beyond it and is rejected here.
            if (stream.Position != length)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static RequestAllianceWarStartNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestAllianceWarStartNetwork instance)
        {
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                case 8:
                    instance.DefenderAllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// The field is always written, even when zero: 0 gives 08 00, and 300 gives 08 AC 02,
        /// because 300 splits into the 7-bit groups 44 (with the continuation bit, 0xAC) and 2.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, RequestAllianceWarStartNetwork instance)
        {
            var msField0 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderAllianceId);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField0);
        }
        
        public static byte[] SerializeToBytes(RequestAllianceWarStartNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Serializes to a buffer first because the length must be known before it is written; the
        /// 3-byte body 08 AC 02 goes out as 03 08 AC 02.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestAllianceWarStartNetwork instance)
        {
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, unchecked((uint)data.Length));
            stream.Write(data, 0, data.Length);
        }
        
    }
    
}
#pragma warning restore 1591, 0612
