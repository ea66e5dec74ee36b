/*
 * Encodes and decodes a response carrying an optional status record, a list of entity update
 * records and an alliance id in protocol buffer wire format, through the SilentOrbit parser
 * helpers. The static Deserialize overloads all end in one of three loops: one reads until the
 * stream ends, one bounds itself by a varint length prefix, and one by a length the caller passes.
 * Serialize writes the fields in number order, using a shared scratch stream to size each nested
 * record, and the byte-array and length-delimited writers wrap it. Decoding into an instance that
 * already holds data merges the status, appends updates and overwrites the id only if field 3 is
 * present.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player
{
    /// <summary>
    /// The IProtoBuf members ToObject and ToBytes let this type be handled through that interface,
    /// and both forward to the static methods.
    /// </summary>
    [global::System.Serializable]
        public class ResponseDonateToAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public ResponseDonateToAllianceNetwork() {}
			
		
            /// <summary>
            /// Wire field 1. When it is null, nothing is written. A second field 1 record on read
            /// is merged into the object already held.
            /// </summary>
            public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
            /// <summary>
            /// Wire field 2, repeated, with one length-prefixed record per element. Every reader
            /// creates the list if it is missing, so it is non-null after decoding.
            /// </summary>
            public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
            /// <summary>
            /// Wire field 3, a varint. Serialize always writes it, even when it is 0. If field 3 is
            /// absent on read, the previous value stays.
            /// </summary>
            public int AllianceId { get; set; }
		
            /// <summary>
            /// Reads into this instance rather than a new one, so the existing contents are merged
            /// with the decoded data.
            /// </summary>
            public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
            {
                return Deserialize(buffer, this);
            }

            /// <summary>
            /// Consumes the stream up to its end as one message.
            /// </summary>
            public static ResponseDonateToAllianceNetwork Deserialize(Stream stream)
            {
                var instance = new ResponseDonateToAllianceNetwork();
                Deserialize(stream, instance);
                return instance;
            }

            /// <summary>
            /// Reads a varint size first, then exactly that many bytes of message.
            /// </summary>
            public static ResponseDonateToAllianceNetwork DeserializeLengthDelimited(Stream stream)
            {
                var instance = new ResponseDonateToAllianceNetwork();
                DeserializeLengthDelimited(stream, instance);
                return instance;
            }

            /// <summary>
            /// Bounded by a size the caller already knows, so no prefix is read from the stream.
            /// </summary>
            public static ResponseDonateToAllianceNetwork DeserializeLength(Stream stream, int length)
            {
                var instance = new ResponseDonateToAllianceNetwork();
                DeserializeLength(stream, length, instance);
                return instance;
            }

            public static ResponseDonateToAllianceNetwork Deserialize(byte[] buffer)
            {
                var instance = new ResponseDonateToAllianceNetwork();
                using (var ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }

            public static ResponseDonateToAllianceNetwork Deserialize(byte[] buffer, ResponseDonateToAllianceNetwork instance)
            {
                using (var ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }

            /// <summary>
            /// Reads tags one byte at a time until ReadByte signals end of stream. Known one-byte
            /// tags are handled inline, and all others are parsed as full keys and skipped.
            /// </summary>
            public static ResponseDonateToAllianceNetwork Deserialize(Stream stream, ResponseDonateToAllianceNetwork instance)
            {
                // Created here so that field 2 records can be appended. A list the caller supplied
                // is extended, not replaced.
                if(instance.EntityUpdates == null)
                    instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
                while (true)
                {
                    int field = stream.ReadByte();
                    switch (field)
                    {
                        // End of stream is the expected way out. This break exits the switch, and
                        // the break below the switch exits the loop.
                        case -1: 
                            break;
                        // 10 equals (1 << 3) | 2, the key of field 1 as a length-delimited record.
                        case 10:
                            if(instance.StatusCode == null)
                                instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                            continue;
                        // 18 equals (2 << 3) | 2, field 2, length-delimited. Each record becomes a
                        // new list element.
                        case 18:
                            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        // 24 equals (3 << 3) | 0, field 3 with the varint wire type.
                        case 24:
                            // Read as a 64-bit varint and truncated to int. This recovers negative
                            // ids written sign-extended: the ten-byte varint for
                            // 0xFFFFFFFFFFFFFFFF comes back as -1.
                            instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        default:
                            // Multi-byte keys, such as those for field numbers 16 and above, and
                            // known fields with an unexpected wire type come here. ReadKey
                            // continues decoding from this first byte.
                            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                            uint fieldId = key.Field;
                            // Field number 0 cannot occur in valid data, so reading it means the
                            // stream position is wrong.
                            if(fieldId == 0)
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            // Skips the unknown field's payload by wire type so the next iteration
                            // starts at a key.
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                    }
                    // Only the -1 case gets here, because every other case continues or throws.
                    break;
                }
                return instance;
            }

            /// <summary>
            /// Length-prefixed reader. The stream must report Position, since the end is found by
            /// comparing positions.
            /// </summary>
            public static ResponseDonateToAllianceNetwork DeserializeLengthDelimited(Stream stream, ResponseDonateToAllianceNetwork instance)
            {
                if(instance.EntityUpdates == null)
                    instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
                long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                // The limit is measured from after the prefix. For example, if Position is 40 once
                // the prefix is read and the length is 7, reading must stop exactly at 47.
                long limit = stream.Position + length;
                while (true) { 
                    // Stopping exactly at the limit ends the message. Passing it means a nested
                    // record overran this message's declared size, which is reported instead of
                    // consuming the next message's bytes.
                    if (stream.Position >= limit)
                    {
                        if (stream.Position == limit)
                        {
                            break;
                        } else
                        {
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                        }
                    }

                    int field = stream.ReadByte();
                    switch (field)
                    {
                        // Running out of bytes before the limit means the message is truncated.
                        case -1: 
                            throw new EndOfStreamException();
                        case 10:
                            if(instance.StatusCode == null)
                                instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                            continue;
                        case 18:
                            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        case 24:
                            instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        default:
                            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                            uint fieldId = key.Field;
                            if(fieldId == 0)
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                    }

                }

                return instance;
            }

            /// <summary>
            /// Same bounded loop without reading a prefix. A length of 0 returns immediately,
            /// leaving AllianceId and StatusCode untouched.
            /// </summary>
            public static ResponseDonateToAllianceNetwork DeserializeLength(Stream stream, int length, ResponseDonateToAllianceNetwork instance)
            {
                if(instance.EntityUpdates == null)
                    instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
                long limit = stream.Position + length;
                while (true) { 
                    if (stream.Position >= limit)
                    {
                        if (stream.Position == limit)
                        {
                            break;
                        } else
                        {
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                        }
                    }

                    int field = stream.ReadByte();
                    switch (field)
                    {
                        case -1: 
                            throw new EndOfStreamException();
                        case 10:
                            if(instance.StatusCode == null)
                                instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                            continue;
                        case 18:
                            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        case 24:
                            instance.AllianceId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        default:
                            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                            uint fieldId = key.Field;
                            if(fieldId == 0)
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                    }

                }
                return instance;
            }
		
            /// <summary>
            /// Produces the bare message bytes, without a length prefix.
            /// </summary>
            public byte[] ToBytes()
            {
                return SerializeToBytes(this);
            }
		
            /// <summary>
            /// Writes field 1 if it is set, one field 2 record per update, then field 3
            /// unconditionally. Nested records are encoded into a scratch stream taken from the
            /// shared parser stack, so their byte count can be written before their contents.
            /// </summary>
            public static void Serialize(Stream stream, ResponseDonateToAllianceNetwork instance)
            {
                // Taken from the shared stack and returned at the end for reuse by later calls.
                var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
                if(instance.StatusCode != null)
                {
                    stream.WriteByte(10);
                    // Resets the scratch stream so no bytes from the previous nested record are
                    // included.
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                    uint length = (uint)msField.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    // The backing array from GetBuffer may be larger than the data written, so
                    // exactly length bytes are copied.
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            // Null and empty lists both emit nothing for field 2.
            if(instance.EntityUpdates != null)
                {
                    foreach(var instanceEntityUpdates in instance.EntityUpdates)
                    {
                        stream.WriteByte(18);
                        msField.SetLength(0);
                        Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, instanceEntityUpdates);
                        uint length = (uint)msField.Length;
                        SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                        stream.Write(msField.GetBuffer(), 0, (int)length);
                    }
                }
                // Unlike the reference fields, there is no presence check. An AllianceId of 300
                // writes 24, 0xAC, 0x02, and 0 writes 24, 0x00.
                stream.WriteByte(24);
                // The int-to-ulong cast sign-extends, so a negative id is written as a ten-byte
                // varint.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
                SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
            }
		
            /// <summary>
            /// ToArray returns exactly the bytes written, so the result's length is the encoded
            /// size.
            /// </summary>
            public static byte[] SerializeToBytes(ResponseDonateToAllianceNetwork instance)
            {
                using (var ms = new MemoryStream())
                {
                    Serialize(ms, instance);
                    return ms.ToArray();
                }
            }

            /// <summary>
            /// Encodes to an array first to learn its size for the varint prefix. A 5-byte body,
            /// for example, is preceded by the single byte 0x05.
            /// </summary>
            public static void SerializeLengthDelimited(Stream stream, ResponseDonateToAllianceNetwork instance)
            {
                var data = SerializeToBytes(instance);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
                stream.Write(data, 0, data.Length);
            }

	}
}
