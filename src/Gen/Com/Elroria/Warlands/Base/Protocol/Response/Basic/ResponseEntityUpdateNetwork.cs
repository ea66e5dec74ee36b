/*
 * Converts a response made of an optional status record and a list of entity update records to and
 * from the protocol buffer wire format, using the SilentOrbit parser helpers. Every static
 * Deserialize overload creates or takes an instance and then runs one of three read loops. The
 * plain loop reads to end of stream, the length-delimited loop first reads a varint byte count,
 * and the length loop takes the count from the caller. Serialization writes the status as field 1
 * and each update as its own field 2 record, and ToBytes and SerializeLengthDelimited are both
 * built on SerializeToBytes. Reading into an existing instance merges into it rather than
 * replacing it, so a reused instance keeps its earlier list entries.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic
{
    /// <summary>
    /// Implements IProtoBuf through ToObject and ToBytes, which forward to the static readers and
    /// writers below.
    /// </summary>
    [global::System.Serializable]
        public class ResponseEntityUpdateNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            public ResponseEntityUpdateNetwork() {}
			
		
            /// <summary>
            /// Field 1 on the wire. Null means absent, and Serialize then writes nothing for it. If
            /// a field 1 record arrives while this is already set, the record is merged into the
            /// existing object instead of replacing it.
            /// </summary>
            public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
            /// <summary>
            /// Field 2, repeated. Each element travels as its own tagged, length-prefixed record,
            /// in list order. Every deserialize path creates the list when it is null, so after any
            /// read it is non-null even when no updates were sent.
            /// </summary>
            public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
            /// <summary>
            /// Decodes into this same object and returns it, so any status or updates already
            /// present are merged or appended to, not cleared.
            /// </summary>
            public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
            {
                return Deserialize(buffer, this);
            }

            /// <summary>
            /// Reads fields until the stream reports its end, so the stream must hold this message
            /// and nothing after it.
            /// </summary>
            public static ResponseEntityUpdateNetwork Deserialize(Stream stream)
            {
                var instance = new ResponseEntityUpdateNetwork();
                Deserialize(stream, instance);
                return instance;
            }

            /// <summary>
            /// Expects a varint byte count in front of the message, which is the layout
            /// SerializeLengthDelimited produces.
            /// </summary>
            public static ResponseEntityUpdateNetwork DeserializeLengthDelimited(Stream stream)
            {
                var instance = new ResponseEntityUpdateNetwork();
                DeserializeLengthDelimited(stream, instance);
                return instance;
            }

            /// <summary>
            /// The caller supplies the message size instead of reading it from the stream, and
            /// reading stops once exactly that many bytes have been consumed.
            /// </summary>
            public static ResponseEntityUpdateNetwork DeserializeLength(Stream stream, int length)
            {
                var instance = new ResponseEntityUpdateNetwork();
                DeserializeLength(stream, length, instance);
                return instance;
            }

            /// <summary>
            /// The whole array is treated as one message, with no length prefix.
            /// </summary>
            public static ResponseEntityUpdateNetwork Deserialize(byte[] buffer)
            {
                var instance = new ResponseEntityUpdateNetwork();
                using (var ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }

            public static ResponseEntityUpdateNetwork Deserialize(byte[] buffer, ResponseEntityUpdateNetwork instance)
            {
                using (var ms = new MemoryStream(buffer))
                    Deserialize(ms, instance);
                return instance;
            }

            /// <summary>
            /// Unbounded reader. Each pass reads one byte as a possible field tag. Single-byte tags
            /// of known fields are matched directly, and any other byte goes through the full key
            /// parser.
            /// </summary>
            public static ResponseEntityUpdateNetwork Deserialize(Stream stream, ResponseEntityUpdateNetwork instance)
            {
                // The list must exist before case 18 appends to it. An existing list is kept and
                // extended.
                if(instance.EntityUpdates == null)
                    instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
                while (true)
                {
                    int field = stream.ReadByte();
                    switch (field)
                    {
                        // ReadByte returns -1 only at end of stream, which is the normal finish
                        // here. This break leaves the switch, and the break after the switch then
                        // ends the loop.
                        case -1: 
                            break;
                        // Tag 10 is (1 << 3) | 2, meaning field 1 with the length-delimited wire
                        // type, so the nested reader consumes the length prefix itself.
                        case 10:
                            if(instance.StatusCode == null)
                                instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                            else
                                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                            continue;
                        // Tag 18 is (2 << 3) | 2, meaning field 2, length-delimited. Every
                        // occurrence adds a new element.
                        case 18:
                            instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        default:
                            // Tags of field numbers 16 and above span several varint bytes, so
                            // ReadKey continues from this first byte. A known field sent with
                            // another wire type, such as tag 8 for field 1, also lands here and is
                            // skipped.
                            SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)field, stream);
                            uint fieldId = key.Field;
                            // Field number 0 is not allowed in protocol buffers, so a zero here
                            // means the reader is out of step with the data.
                            if(fieldId == 0)
                                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            // Discards the unknown field according to its wire type, leaving the
                            // stream at the next key.
                            SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                            continue;
                    }
                    // Reached only from the -1 case, since every other case ends in continue or
                    // throw.
                    break;
                }
                return instance;
            }

            /// <summary>
            /// Bounded reader for a message preceded by its varint length. It needs a stream whose
            /// Position can be read.
            /// </summary>
            public static ResponseEntityUpdateNetwork DeserializeLengthDelimited(Stream stream, ResponseEntityUpdateNetwork instance)
            {
                if(instance.EntityUpdates == null)
                    instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
                long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                // ReadUInt32 has already moved past the prefix. For example, a one-byte prefix of
                // 12 read at Position 5 leaves Position at 6, so limit is 18.
                long limit = stream.Position + length;
                while (true) { 
                    // The loop ends only when Position lands exactly on the limit. An overshoot
                    // means a nested record claimed more bytes than this message holds, and it is
                    // raised as an error rather than reading into whatever follows.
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
                        // Here end of stream means the message was cut short before its declared
                        // length.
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
            /// Same bounded loop as DeserializeLengthDelimited, except that no prefix is read. A
            /// length of 0 makes limit equal Position, so it returns at once with only the list
            /// created.
            /// </summary>
            public static ResponseEntityUpdateNetwork DeserializeLength(Stream stream, int length, ResponseEntityUpdateNetwork instance)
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
            /// Returns the message bytes without any length prefix.
            /// </summary>
            public byte[] ToBytes()
            {
                return SerializeToBytes(this);
            }
		
            /// <summary>
            /// Writes the status first if it is set, then one record per update. A scratch
            /// MemoryStream from the parser's shared stack holds each nested message, so its size
            /// is known before its length prefix is written.
            /// </summary>
            public static void Serialize(Stream stream, ResponseEntityUpdateNetwork instance)
            {
                // Borrowed from the shared stack and pushed back at the end, so later calls can
                // reuse the same buffer.
                var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
                if(instance.StatusCode != null)
                {
                    stream.WriteByte(10);
                    // Clears the bytes left by the previous nested message. Without this, earlier
                    // data would be counted and copied again.
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                    uint length = (uint)msField.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    // GetBuffer exposes the whole backing array, which can be longer than the
                    // data, so only length bytes are copied.
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            // A null list and an empty list both produce no field 2 bytes.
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
		
            /// <summary>
            /// ToArray copies exactly the written bytes, so the array length equals the encoded
            /// size.
            /// </summary>
            public static byte[] SerializeToBytes(ResponseEntityUpdateNetwork instance)
            {
                using (var ms = new MemoryStream())
                {
                    Serialize(ms, instance);
                    return ms.ToArray();
                }
            }

            /// <summary>
            /// The message is encoded to an array first because its size is needed for the varint
            /// prefix. For example, a 130-byte message gets the prefix bytes 0x82 0x01.
            /// </summary>
            public static void SerializeLengthDelimited(Stream stream, ResponseEntityUpdateNetwork instance)
            {
                var data = SerializeToBytes(instance);
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
                stream.Write(data, 0, data.Length);
            }

	}
}
