/*
 * Translates a tooltip response holding an optional status record and a list of entity update
 * records between objects and protocol buffer bytes, relying on the SilentOrbit parser helpers.
 * Reading goes through one of three loops: to end of stream, up to a varint length prefix read
 * first, or up to a length given by the caller. Writing emits the status as field 1 and each
 * update as a separate field 2 record, sizing each nested record in a shared scratch stream.
 * Decoding into an existing object merges the status and appends to the update list instead of
 * starting fresh.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Tooltips
{
    /// <summary>
    /// ToObject and ToBytes satisfy IProtoBuf by calling the static reader and writer.
    /// </summary>
    [global::System.Serializable]
        public class ResponseEntityInfoSmallNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public ResponseEntityInfoSmallNetwork() {}
			
		
            /// <summary>
            /// Field 1. When it is null, nothing is written for it. A repeated field 1 on read
            /// merges into the existing object.
            /// </summary>
            public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
            /// <summary>
            /// Field 2, one length-prefixed record per element. Every reader ensures the list
            /// exists, so it is non-null after any decode.
            /// </summary>
            public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
            /// <summary>
            /// Decodes into this object and returns it, so prior contents are kept and merged.
            /// </summary>
            public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
            {
                return Deserialize(buffer, this);
            }

            /// <summary>
            /// Treats all remaining bytes of the stream as one message.
            /// </summary>
            public static ResponseEntityInfoSmallNetwork Deserialize(Stream stream)
            {
                var instance = new ResponseEntityInfoSmallNetwork();
                Deserialize(stream, instance);
                return instance;
            }

            /// <summary>
            /// Reads the varint size that SerializeLengthDelimited writes, then that many bytes.
            /// </summary>
            public static ResponseEntityInfoSmallNetwork DeserializeLengthDelimited(Stream stream)
            {
                var instance = new ResponseEntityInfoSmallNetwork();
                DeserializeLengthDelimited(stream, instance);
                return instance;
            }

            /// <summary>
            /// Uses a size the caller supplies, and the stream holds no prefix.
            /// </summary>
            public static ResponseEntityInfoSmallNetwork DeserializeLength(Stream stream, int length)
            {
                var instance = new ResponseEntityInfoSmallNetwork();
                DeserializeLength(stream, length, instance);
                return instance;
            }

            /// <summary>
            /// Wraps the array in a MemoryStream and decodes it as a single message.
            /// </summary>
            public static ResponseEntityInfoSmallNetwork Deserialize(byte[] buffer)
            {
                var instance = new ResponseEntityInfoSmallNetwork();
                using (var ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }

            public static ResponseEntityInfoSmallNetwork Deserialize(byte[] buffer, ResponseEntityInfoSmallNetwork instance)
            {
                using (var ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }

            /// <summary>
            /// Each pass reads one byte. Known single-byte tags are decoded directly, and anything
            /// else is parsed as a full key and skipped.
            /// </summary>
            public static ResponseEntityInfoSmallNetwork Deserialize(Stream stream, ResponseEntityInfoSmallNetwork instance)
            {
                // The list has to exist before field 2 records are appended to it.
                if(instance.EntityUpdates == null)
                    instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
                while (true)
                {
                    int field = stream.ReadByte();
                    switch (field)
                    {
                        // End of stream finishes the message normally. This break leaves the
                        // switch, and the one after the switch leaves the loop.
                        case -1: 
                            break;
                        // Key 10 is field 1 with wire type 2 (length-delimited), and the nested
                        // reader consumes the prefix.
                        case 10:
                            if(instance.StatusCode == null)
                                instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                            continue;
                        // Key 18 is field 2 with wire type 2. Each record becomes a new element,
                        // even if it repeats an earlier one.
                        case 18:
                            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        default:
                            // Handles keys longer than one byte, such as field numbers from 16 up,
                            // and known fields with a different wire type, by decoding the key
                            // from this first byte onward.
                            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                            uint fieldId = key.Field;
                            // A field number of 0 is invalid, which signals that reading has lost
                            // its place.
                            if(fieldId == 0)
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            // Skips the unrecognised payload according to its wire type.
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                    }
                    break;
                }
                return instance;
            }

            /// <summary>
            /// Reads a length-prefixed message and needs Position on the stream to know where it
            /// ends.
            /// </summary>
            public static ResponseEntityInfoSmallNetwork DeserializeLengthDelimited(Stream stream, ResponseEntityInfoSmallNetwork instance)
            {
                if(instance.EntityUpdates == null)
                    instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
                long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                // Measured after the prefix. For example, a length of 20 read when Position then
                // stands at 3 gives a limit of 23.
                long limit = stream.Position + length;
                while (true) { 
                    // Only landing exactly on the limit ends the message. A position beyond it
                    // means a nested record overran the declared size, and it is reported rather
                    // than read into following data.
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
                        // End of stream before the limit means the message was truncated.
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
            /// Same bounded loop, but the caller supplies the length. Zero returns at once with
            /// only the list created.
            /// </summary>
            public static ResponseEntityInfoSmallNetwork DeserializeLength(Stream stream, int length, ResponseEntityInfoSmallNetwork instance)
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
            /// Encodes the message with no length prefix.
            /// </summary>
            public byte[] ToBytes()
            {
                return SerializeToBytes(this);
            }
		
            /// <summary>
            /// Writes the status if present, then each update, each as a tag, a varint length and
            /// the body encoded into a scratch stream from the shared stack.
            /// </summary>
            public static void Serialize(Stream stream, ResponseEntityInfoSmallNetwork instance)
            {
                // Borrowed buffer, returned to the stack at the end so later calls can reuse it.
                var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
                if(instance.StatusCode != null)
                {
                    stream.WriteByte(10);
                    // Truncates leftovers from the previous nested record before reusing the
                    // buffer.
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                    uint length = (uint)msField.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    // Only length bytes are written, because GetBuffer can return a backing array
                    // larger than the data.
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            // Nothing is emitted for field 2 when the list is null or empty.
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
                SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
            }
		
            public static byte[] SerializeToBytes(ResponseEntityInfoSmallNetwork instance)
            {
                // ToArray yields exactly the bytes written, so the array length is the message
                // size.
                using (var ms = new MemoryStream())
                {
                    Serialize(ms, instance);
                    return ms.ToArray();
                }
            }

            /// <summary>
            /// Serializes to an array first so the varint prefix can hold its length. For example,
            /// 300 bytes gives the prefix 0xAC 0x02.
            /// </summary>
            public static void SerializeLengthDelimited(Stream stream, ResponseEntityInfoSmallNetwork instance)
            {
                var data = SerializeToBytes(instance);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
                stream.Write(data, 0, data.Length);
            }

	}
}
