/*
 * Carries a request to change a hero's tool-tier settings as a protocol-buffers message with three
 * fields: an integer hero id (field 1), a nested tool-tier usage message (field 2) and a repeated
 * list of booleans (field 3). The Deserialize overloads all lead into three loops that differ only
 * in where they stop: at the end of the stream, at a length read from a varint prefix, or at a
 * length the caller supplies. Serialize writes the fields in field order. It borrows a scratch
 * MemoryStream from ProtocolParser.Stack to measure the nested message before writing its length
 * prefix, and hands the stream back afterwards.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero
{
        [global::System.Serializable]
        public class RequestChangeHeroToolTierSettingsNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public RequestChangeHeroToolTierSettingsNetwork() {}
        
            /// <summary>
            /// Field 1 is always written, even when zero. A negative id is cast to a sign-extended
            /// 64-bit value on write, and the cast back to int on read keeps the low 32 bits, so
            /// the same id comes back.
            /// </summary>
            public int HeroId{ get; set; }
            /// <summary>
            /// Field 2 is left out of the output when null. On read, an existing object is filled
            /// in place rather than replaced by a new one.
            /// </summary>
            public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork Usage{ get; set; }
            /// <summary>
            /// Field 3 is written unpacked: each element gets its own key byte 24 followed by its
            /// bool. Three settings therefore produce three key-value pairs, in list order.
            /// </summary>
            public List<bool> NewSettings{ get; set; }
            /// <summary>
            /// Decodes buffer into this same instance and returns it. Settings already in
            /// NewSettings stay, and the decoded ones are appended after them.
            /// </summary>
            public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }
            /// <summary>
            /// Reads fields until the stream ends, so the stream must hold this one message and
            /// nothing after it.
            /// </summary>
            public static RequestChangeHeroToolTierSettingsNetwork Deserialize(Stream stream)
            {
                RequestChangeHeroToolTierSettingsNetwork instance = new RequestChangeHeroToolTierSettingsNetwork();
                Deserialize(stream, instance);
                return instance;
            }
            /// <summary>
            /// Expects a varint byte count in front of the message, in the form
            /// SerializeLengthDelimited writes.
            /// </summary>
            public static RequestChangeHeroToolTierSettingsNetwork DeserializeLengthDelimited(Stream stream)
            {
                RequestChangeHeroToolTierSettingsNetwork instance = new RequestChangeHeroToolTierSettingsNetwork();
                DeserializeLengthDelimited(stream, instance);
                return instance;
            }
            
            /// <summary>
            /// For callers that already know the message size; it reads exactly length bytes from
            /// the current position.
            /// </summary>
            public static RequestChangeHeroToolTierSettingsNetwork DeserializeLength(Stream stream, int length)
            {
                RequestChangeHeroToolTierSettingsNetwork instance = new RequestChangeHeroToolTierSettingsNetwork();
                DeserializeLength(stream, length, instance);
                return instance;
            }
            
            public static RequestChangeHeroToolTierSettingsNetwork Deserialize(byte[] buffer)
            {
                RequestChangeHeroToolTierSettingsNetwork instance = new RequestChangeHeroToolTierSettingsNetwork();
                using (MemoryStream ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
            public static RequestChangeHeroToolTierSettingsNetwork Deserialize(byte[] buffer, RequestChangeHeroToolTierSettingsNetwork instance)
            {
                using (MemoryStream ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }
            /// <summary>
            /// Each pass reads one key byte and dispatches on it. The three named cases are
            /// single-byte keys of the form (field &lt;&lt; 3) | wireType, with wire type 0 for
            /// varint and 2 for length-delimited: 8 is field 1 as a varint, 18 is field 2 as bytes,
            /// and 24 is field 3 as a varint.
            /// </summary>
            public static RequestChangeHeroToolTierSettingsNetwork Deserialize(Stream stream, RequestChangeHeroToolTierSettingsNetwork instance)
            {
                // Makes sure the list exists before case 24 appends to it. An existing list is
                // kept and is not cleared.
                if(instance.NewSettings == null)
                    instance.NewSettings = new List<bool>();
                while (true)
                {
                    int keyByte = stream.ReadByte();
                    // Reaching the end of the stream where a key would start ends the message
                    // normally in this unbounded loop.
                    if (keyByte == -1)
                        break;
                      
                    switch (keyByte)
                    {
                        case 8:
                            instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 18:
                            // When Usage already exists, the nested message is decoded into that
                            // object instead of replacing it.
                            if(instance.Usage == null)
                                instance.Usage = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DeserializeLengthDelimited(stream, instance.Usage);
                            continue;
                        case 24:
                            instance.NewSettings.Add(ProtocolParser.ReadBool(stream));
                            continue;
                        // Any other byte is taken as the first byte of a key that may span several
                        // bytes. The parsed wire type tells SkipKey how much to discard, so
                        // unknown fields are ignored. Field 0 cannot occur in a valid message, so
                        // it signals a corrupt stream.
                        default:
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
            public static RequestChangeHeroToolTierSettingsNetwork DeserializeLengthDelimited(Stream stream, RequestChangeHeroToolTierSettingsNetwork instance)
            {
                if(instance.NewSettings == null)
                    instance.NewSettings = new List<bool>();
                // The length prefix becomes an absolute end position. For example, a prefix of 5
                // read while Position is then 10 gives an end of 15. The stream must report
                // Position.
                long length = (long)ProtocolParser.ReadUInt32(stream);
                length += stream.Position;
                while (stream.Position < length)
                {
                    int keyByte = stream.ReadByte();
                    // Unlike the unbounded loop, running out of data before the declared end is an
                    // error here.
                    if (keyByte == -1)
                        throw new EndOfStreamException();
                      
                    switch (keyByte)
                    {
                        case 8:
                            instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 18:
                            if(instance.Usage == null)
                                instance.Usage = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DeserializeLengthDelimited(stream, instance.Usage);
                            continue;
                        case 24:
                            instance.NewSettings.Add(ProtocolParser.ReadBool(stream));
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
                // If the last value ran over the declared end, Position ends up past it, and the
                // message is rejected.
                if (stream.Position != length)
                    throw new ProtocolBufferException("Read past max limit");
                return instance;
            }
            
            public static RequestChangeHeroToolTierSettingsNetwork DeserializeLength(Stream stream, int length, RequestChangeHeroToolTierSettingsNetwork instance)
            {
                if(instance.NewSettings == null)
                    instance.NewSettings = new List<bool>();
                // Same bounded loop as above, but the end is computed from the supplied length
                // instead of a prefix.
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
                            if(instance.Usage == null)
                                instance.Usage = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DeserializeLengthDelimited(stream, instance.Usage);
                            continue;
                        case 24:
                            instance.NewSettings.Add(ProtocolParser.ReadBool(stream));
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
            public static void Serialize(Stream stream, RequestChangeHeroToolTierSettingsNetwork instance)
            {
                // The nested Usage must be measured before its length prefix can be written, so it
                // is serialized into this borrowed stream first. The stream is pushed back at the
                // end for reuse.
                var msField = ProtocolParser.Stack.Pop();
                stream.WriteByte(8);
                ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
                if (instance.Usage != null)
                {
                    stream.WriteByte(18);
                    // Clears whatever an earlier use left in the scratch stream.
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.Serialize(msField, instance.Usage);
                    uint lengthUsage = (uint)msField.Length;
                    ProtocolParser.WriteUInt32(stream, lengthUsage);
                    // GetBuffer exposes the whole backing array, which can be longer than the
                    // data, so only the first lengthUsage bytes are copied.
                    stream.Write(msField.GetBuffer(), 0, (int)lengthUsage);
                }
                // A null list and an empty list both produce no field-3 bytes, and both read back
                // as an empty list.
                if (instance.NewSettings != null)
                {
                    foreach (bool elem in instance.NewSettings)
                    {
                        stream.WriteByte(24);
                        ProtocolParser.WriteBool(stream, elem);
                    }
                }
                ProtocolParser.Stack.Push(msField);
            }
        
            public static byte[] SerializeToBytes(RequestChangeHeroToolTierSettingsNetwork instance)
            {
                using (var ms = new MemoryStream())
                {
                    Serialize(ms, instance);
                    return ms.ToArray();
                }
            }
            
            public static void SerializeLengthDelimited(Stream stream, RequestChangeHeroToolTierSettingsNetwork instance)
            {
                // Serializes to an array first, because the byte count must be known before the
                // varint length prefix can be written.
                byte[] data = SerializeToBytes(instance);
                ProtocolParser.WriteUInt32(stream, (uint)data.Length);
                stream.Write(data, 0, data.Length);
            }
        }
    
}
