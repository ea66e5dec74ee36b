/*
 * Carries a request to rename a hero as a two-field protocol-buffers message: the hero id as a
 * varint in field 1, and the new name as a UTF-8 length-delimited string in field 2. Every
 * Deserialize overload ends in one of three loops, which stop at the end of the stream, at a
 * length read from a varint prefix, or at a length the caller gives. Each loop skips unknown
 * fields and rejects field number 0. Serialize writes the id every time and writes the name only
 * when it is not null.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Hero
{
        [global::System.Serializable]
        public class RequestChangeHeroNameNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public RequestChangeHeroNameNetwork() {}
        
            /// <summary>
            /// Always written, so a zero id still takes two bytes (key 8, then value 0). Negative
            /// ids go out as sign-extended 64-bit values, and the int cast on read restores them.
            /// </summary>
            public int HeroId{ get; set; }
            /// <summary>
            /// Null means absent: nothing is written, and a fresh instance reads it back as null.
            /// An empty string is written as key 18 with length 0 and reads back as an empty
            /// string.
            /// </summary>
            public string NewName{ get; set; }
            /// <summary>
            /// Decodes into this instance. Fields missing from buffer keep their current values.
            /// </summary>
            public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
            /// <summary>
            /// Reads to the end of the stream, so any bytes after the message would be parsed as
            /// more fields.
            /// </summary>
            public static RequestChangeHeroNameNetwork Deserialize(Stream stream)
            {
                RequestChangeHeroNameNetwork instance = new RequestChangeHeroNameNetwork();
                Deserialize(stream, instance);
                return instance;
            }
            public static RequestChangeHeroNameNetwork DeserializeLengthDelimited(Stream stream)
            {
                RequestChangeHeroNameNetwork instance = new RequestChangeHeroNameNetwork();
                DeserializeLengthDelimited(stream, instance);
                return instance;
            }
            
            public static RequestChangeHeroNameNetwork DeserializeLength(Stream stream, int length)
            {
                RequestChangeHeroNameNetwork instance = new RequestChangeHeroNameNetwork();
                DeserializeLength(stream, length, instance);
                return instance;
            }
            
            public static RequestChangeHeroNameNetwork Deserialize(byte[] buffer)
            {
                RequestChangeHeroNameNetwork instance = new RequestChangeHeroNameNetwork();
                using (MemoryStream ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
            public static RequestChangeHeroNameNetwork Deserialize(byte[] buffer, RequestChangeHeroNameNetwork instance)
            {
                using (MemoryStream ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
            /// <summary>
            /// Key byte 8 is field 1 with the varint wire type, and 18 is field 2 with the
            /// length-delimited wire type; both fit in one byte as (field &lt;&lt; 3) | wireType.
            /// When a key appears twice, the later value overwrites the earlier one.
            /// </summary>
            public static RequestChangeHeroNameNetwork Deserialize(Stream stream, RequestChangeHeroNameNetwork instance)
            {
                while (true)
                {
                    int keyByte = stream.ReadByte();
                    // Running out of data at a key boundary is how an unprefixed message ends.
                    if (keyByte == -1)
                        break;
                      
                    switch (keyByte)
                    {
                        case 8:
                            instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 18:
                            instance.NewName = ProtocolParser.ReadString(stream);
                            continue;
                        default:
                            // Other bytes start a key that may span several bytes. The parsed
                            // key's wire type tells SkipKey how much to discard.
                            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                            uint field = key.Field;
                            if (field == 0U)
                                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            ProtocolParser.SkipKey(stream, key);
                            continue;
                    }
                }
                return instance;
            }
            public static RequestChangeHeroNameNetwork DeserializeLengthDelimited(Stream stream, RequestChangeHeroNameNetwork instance)
            {
                // For example, a prefix of 12 read with Position then at 3 gives an end of 15, and
                // the loop stops once Position reaches 15.
                long length = (long)ProtocolParser.ReadUInt32(stream);
                length += stream.Position;
                while (stream.Position < length)
                {
                    int keyByte = stream.ReadByte();
                    if (keyByte == -1)
                        throw new EndOfStreamException();
                      
                    switch (keyByte)
                    {
                        case 8:
                            instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 18:
                            instance.NewName = ProtocolParser.ReadString(stream);
                            continue;
                        default:
                            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                            uint field = key.Field;
                            if (field == 0U)
                                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            ProtocolParser.SkipKey(stream, key);
                            continue;
                    }
                }
                // A Position past the end means the last value crossed the declared boundary.
                if (stream.Position != length)
                    throw new ProtocolBufferException("Read past max limit");
                return instance;
            }
            
            public static RequestChangeHeroNameNetwork DeserializeLength(Stream stream, int length, RequestChangeHeroNameNetwork instance)
            {
                // Same bounded loop, with the end taken from the caller's length instead of a
                // prefix.
                long limit = stream.Position + length;
                while (stream.Position < limit)
                {
                    int keyByte = stream.ReadByte();
                    if (keyByte == -1)
                        throw new System.IO.EndOfStreamException();
                      
                    switch (keyByte)
                    {
                        case 8:
                            instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 18:
                            instance.NewName = ProtocolParser.ReadString(stream);
                            continue;
                        default:
                            Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                            uint field = key.Field;
                            if (field == 0U)
                                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            ProtocolParser.SkipKey(stream, key);
                            continue;
                    }
                }
                if (stream.Position != limit)
                    throw new ProtocolBufferException("Read past max limit");
                return instance;
            }
            
            public byte[] ToBytes()
            {
                return SerializeToBytes(this);
            }
            public static void Serialize(Stream stream, RequestChangeHeroNameNetwork instance)
            {
                var msField = ProtocolParser.Stack.Pop();
                stream.WriteByte(8);
                ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
                // Keeps a null name off the wire entirely.
                if (instance.NewName != null)
                {
                    stream.WriteByte(18);
                    // WriteBytes emits a varint count of the UTF-8 bytes followed by the bytes
                    // themselves. The count is in bytes, not characters, so a name with multi-byte
                    // characters gets a prefix larger than its Length.
                    ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.NewName));
                }
                ProtocolParser.Stack.Push(msField);
            }
        
            public static byte[] SerializeToBytes(RequestChangeHeroNameNetwork instance)
            {
                using (var ms = new MemoryStream())
                {
                    Serialize(ms, instance);
                    return ms.ToArray();
                }
            }
            
            public static void SerializeLengthDelimited(Stream stream, RequestChangeHeroNameNetwork instance)
            {
                // The length must be known before the prefix can be written, hence the detour
                // through a byte array.
                byte[] data = SerializeToBytes(instance);
                ProtocolParser.WriteUInt32(stream, (uint)data.Length);
                stream.Write(data, 0, data.Length);
            }
        }
    
}
