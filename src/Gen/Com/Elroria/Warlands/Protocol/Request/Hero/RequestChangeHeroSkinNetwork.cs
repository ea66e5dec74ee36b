/*
 * Carries a request to change a hero's skin as a two-field protocol-buffers message: the hero id
 * in field 1 and the skin item id in field 2, both as varints. The Deserialize overloads end in
 * three loops that stop at the end of the stream, at a prefixed length, or at a length the caller
 * gives. Each loop skips unknown fields and rejects field number 0. Serialize always writes both
 * fields, so even a default instance serializes to four bytes: key 8, 0, key 16, 0.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Hero
{
        [global::System.Serializable]
        public class RequestChangeHeroSkinNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public RequestChangeHeroSkinNetwork() {}
        
            /// <summary>
            /// Field 1 is read as a 64-bit varint and cast to int, which keeps only the low 32
            /// bits. A negative id written as a sign-extended value therefore comes back unchanged.
            /// </summary>
            public int HeroId{ get; set; }
            /// <summary>
            /// Field 2 is handled the same way as HeroId; its key byte 16 is (2 &lt;&lt; 3) | 0.
            /// </summary>
            public int SkinItemId{ get; set; }
            /// <summary>
            /// Decodes buffer into this instance and returns it. Fields not present in buffer keep
            /// their current values.
            /// </summary>
            public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
            /// <summary>
            /// Reads until the stream ends, so the stream must contain only this message.
            /// </summary>
            public static RequestChangeHeroSkinNetwork Deserialize(Stream stream)
            {
                RequestChangeHeroSkinNetwork instance = new RequestChangeHeroSkinNetwork();
                Deserialize(stream, instance);
                return instance;
            }
            /// <summary>
            /// Expects the varint byte count that SerializeLengthDelimited writes in front of the
            /// message.
            /// </summary>
            public static RequestChangeHeroSkinNetwork DeserializeLengthDelimited(Stream stream)
            {
                RequestChangeHeroSkinNetwork instance = new RequestChangeHeroSkinNetwork();
                DeserializeLengthDelimited(stream, instance);
                return instance;
            }
            
            /// <summary>
            /// Reads exactly length bytes from the current position; no prefix is read.
            /// </summary>
            public static RequestChangeHeroSkinNetwork DeserializeLength(Stream stream, int length)
            {
                RequestChangeHeroSkinNetwork instance = new RequestChangeHeroSkinNetwork();
                DeserializeLength(stream, length, instance);
                return instance;
            }
            
            public static RequestChangeHeroSkinNetwork Deserialize(byte[] buffer)
            {
                RequestChangeHeroSkinNetwork instance = new RequestChangeHeroSkinNetwork();
                using (MemoryStream ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
            public static RequestChangeHeroSkinNetwork Deserialize(byte[] buffer, RequestChangeHeroSkinNetwork instance)
            {
                using (MemoryStream ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
            /// <summary>
            /// Later occurrences of a field overwrite earlier ones, and fields absent from the
            /// stream keep whatever the instance already held.
            /// </summary>
            public static RequestChangeHeroSkinNetwork Deserialize(Stream stream, RequestChangeHeroSkinNetwork instance)
            {
                while (true)
                {
                    int keyByte = stream.ReadByte();
                    // The end of the stream at a key boundary is the normal end of an unprefixed
                    // message.
                    if (keyByte == -1)
                        break;
                      
                    switch (keyByte)
                    {
                        case 8:
                            instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 16:
                            instance.SkinItemId = (int)ProtocolParser.ReadUInt64(stream);
                            continue;
                        default:
                            // Bytes other than 8 and 16 begin a key that may be several bytes
                            // long. Its wire type tells SkipKey how far to skip, and field 0 means
                            // the stream is corrupt.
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
            public static RequestChangeHeroSkinNetwork DeserializeLengthDelimited(Stream stream, RequestChangeHeroSkinNetwork instance)
            {
                // For example, a prefix of 4 read with Position then at 1 gives an end of 5, which
                // is exactly enough for a default instance.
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
                        case 16:
                            instance.SkinItemId = (int)ProtocolParser.ReadUInt64(stream);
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
                // A varint that ran past the declared end leaves Position beyond it, and that is
                // rejected.
                if (stream.Position != length)
                    throw new ProtocolBufferException("Read past max limit");
                return instance;
            }
            
            public static RequestChangeHeroSkinNetwork DeserializeLength(Stream stream, int length, RequestChangeHeroSkinNetwork instance)
            {
                // Same bounded loop, with the end taken from the supplied length.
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
                        case 16:
                            instance.SkinItemId = (int)ProtocolParser.ReadUInt64(stream);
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
            public static void Serialize(Stream stream, RequestChangeHeroSkinNetwork instance)
            {
                var msField = ProtocolParser.Stack.Pop();
                // Both fields are written unconditionally, zeros included. They go out in field
                // order, though the readers accept either order.
                stream.WriteByte(8);
                ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
                stream.WriteByte(16);
                ProtocolParser.WriteUInt64(stream, (ulong)instance.SkinItemId);
                ProtocolParser.Stack.Push(msField);
            }
        
            public static byte[] SerializeToBytes(RequestChangeHeroSkinNetwork instance)
            {
                using (var ms = new MemoryStream())
                {
                    Serialize(ms, instance);
                    return ms.ToArray();
                }
            }
            
            public static void SerializeLengthDelimited(Stream stream, RequestChangeHeroSkinNetwork instance)
            {
                // The message is serialized to an array first so that its length can be written as
                // the varint prefix.
                byte[] data = SerializeToBytes(instance);
                ProtocolParser.WriteUInt32(stream, (uint)data.Length);
                stream.Write(data, 0, data.Length);
            }
        }
    
}
