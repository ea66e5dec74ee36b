/*
 * Converts an area attack-protection response between objects and Protocol Buffers wire bytes
 * using the SilentOrbit runtime. The response carries five fields: a status code, a repeated list
 * of entity updates, an area id, a protection type and a duration. Every byte-array and stream
 * entry point ends up in one of three reading loops, which differ only in where they stop: end of
 * stream, a length prefix read from the stream, or a length given by the caller. Writing goes
 * through Serialize, which frames each nested message with a reused scratch MemoryStream.
 */
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
    /// <summary>
    /// The numbers in the switch statements below are protobuf keys, (field &lt;&lt; 3) | wire
    /// type. For example, 34 is field 4 with wire type 2 (length-delimited), and 40 is field 5 with
    /// wire type 0 (varint).
    /// </summary>
    [global::System.Serializable]
    public class ResponseAttackProtectionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseAttackProtectionNetwork()
        {
        }

        /// <summary>
        /// Field 1 (key 10). Serialize leaves it out when null. When the incoming data repeats it,
        /// the reader merges into the existing object.
        /// </summary>
        public DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2 (key 18), repeated. Every reader creates the list when it is null and then
        /// appends to it, so reading into an instance that is already filled adds to its old
        /// entries.
        /// </summary>
        public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3 (key 24), a varint. Serialize always writes it, even when it is 0.
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// Field 4 (key 34). Null is omitted on write, and a repeated occurrence on read merges
        /// into the existing value.
        /// </summary>
        public DataAttackProtectionTypeNetwork ProtectionType { get; set; }

        /// <summary>
        /// Field 5 (key 40), a varint that is always written.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Fills this instance from the buffer and returns it. Because the data is merged in,
        /// calling this on a used object appends entity updates rather than replacing them.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ResponseAttackProtectionNetwork.Deserialize(buffer, this);
        }

        /// <summary>
        /// Reads fields until the stream reports end, so the stream must hold exactly one message
        /// and nothing after it.
        /// </summary>
        public static ResponseAttackProtectionNetwork Deserialize(Stream stream)
        {
            ResponseAttackProtectionNetwork instance = new ResponseAttackProtectionNetwork();
            ResponseAttackProtectionNetwork.Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count in front of the message, the framing that
        /// SerializeLengthDelimited writes.
        /// </summary>
        public static ResponseAttackProtectionNetwork DeserializeLengthDelimited(Stream stream)
        {
            ResponseAttackProtectionNetwork responseAttackProtectionNetwork = new ResponseAttackProtectionNetwork();
            ResponseAttackProtectionNetwork.DeserializeLengthDelimited(stream, responseAttackProtectionNetwork);
            return responseAttackProtectionNetwork;
        }

        /// <summary>
        /// Reads exactly length bytes for a message whose size the caller already knows.
        /// </summary>
        public static ResponseAttackProtectionNetwork DeserializeLength(Stream stream, int length)
        {
            ResponseAttackProtectionNetwork responseAttackProtectionNetwork = new ResponseAttackProtectionNetwork();
            ResponseAttackProtectionNetwork.DeserializeLength(stream, length, responseAttackProtectionNetwork);
            return responseAttackProtectionNetwork;
        }

        public static ResponseAttackProtectionNetwork Deserialize(byte[] buffer)
        {
            ResponseAttackProtectionNetwork responseAttackProtectionNetwork = new ResponseAttackProtectionNetwork();
            using (MemoryStream memoryStream = new MemoryStream(buffer))
            {
                ResponseAttackProtectionNetwork.Deserialize(memoryStream, responseAttackProtectionNetwork);
            }
            return responseAttackProtectionNetwork;
        }

        /// <summary>
        /// Wraps the buffer in a MemoryStream so the caller's instance can be merged in place by
        /// the stream reader.
        /// </summary>
        public static ResponseAttackProtectionNetwork Deserialize(byte[] buffer, ResponseAttackProtectionNetwork instance)
        {
            using (MemoryStream memoryStream = new MemoryStream(buffer))
            {
                ResponseAttackProtectionNetwork.Deserialize(memoryStream, instance);
            }
            return instance;
        }

        public static ResponseAttackProtectionNetwork Deserialize(Stream stream, ResponseAttackProtectionNetwork instance)
        {
            if (instance.EntityUpdates == null)
            {
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            }
            int num;
            // A ReadByte result of -1 means the stream has ended, and that is the normal exit from
            // this loop.
            while ((num = stream.ReadByte()) != -1)
            {
                switch (num)
                {
                    // Each message field arrives as its own length-prefixed block. The nested
                    // reader consumes the prefix together with the body.
                    case 10:
                        if (instance.StatusCode == null)
                        {
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        }
                        else
                        {
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    // The value is read as a 64-bit varint and truncated to int. A negative AreaId
                    // is written sign-extended as a 10-byte varint, so truncating it restores the
                    // value: -1 becomes ulong 0xFFFFFFFFFFFFFFFF on write and (int) gives back -1.
                    case 24:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.ProtectionType == null)
                        {
                            instance.ProtectionType = DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
                        }
                        else
                        {
                            DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
                        }
                        continue;
                    case 40:
                        instance.Duration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                // Any byte not matched above starts an unknown or multi-byte key. The key is
                // decoded from that byte onward and its value skipped, so newer fields do not
                // break older readers.
                SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                uint field = key.Field;
                // Field number 0 is not valid in protobuf. Seeing it means the reader has lost its
                // place in the data.
                if (field == 0U)
                {
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                }
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public static ResponseAttackProtectionNetwork DeserializeLengthDelimited(Stream stream, ResponseAttackProtectionNetwork instance)
        {
            if (instance.EntityUpdates == null)
            {
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            }
            // The prefix gives the message size. Adding the current Position turns it into an
            // absolute end offset, so the stream must support Position.
            long num = (long)((ulong)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream));
            num += stream.Position;
            // Unlike the plain stream reader, this loop stops at the computed end. Bytes after it
            // are left for the caller.
            while (stream.Position < num)
            {
                int num2 = stream.ReadByte();
                if (num2 != -1)
                {
                    switch (num2)
                    {
                        case 10:
                            if (instance.StatusCode == null)
                            {
                                instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                            }
                            else
                            {
                                DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                            }
                            continue;
                        case 18:
                            instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        case 24:
                            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 34:
                            if (instance.ProtectionType == null)
                            {
                                instance.ProtectionType = DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
                            }
                            else
                            {
                                DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
                            }
                            continue;
                        case 40:
                            instance.Duration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                    }
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num2, stream);
                    uint field = key.Field;
                    if (field == 0U)
                    {
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    }
                    SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
                // The stream ended before the promised byte count was reached, so the message is
                // truncated.
                throw new EndOfStreamException();
            }
            // A nested field or skipped value that runs past the boundary leaves Position beyond
            // the end. For example, a prefix of 10 with a field ending at offset 12 ends up here.
            if (stream.Position != num)
            {
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            }
            return instance;
        }

        public static ResponseAttackProtectionNetwork DeserializeLength(Stream stream, int length, ResponseAttackProtectionNetwork instance)
        {
            if (instance.EntityUpdates == null)
            {
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            }
            // Computes the same absolute end offset as the length-delimited reader, but from the
            // caller's length, with no prefix read.
            long num = stream.Position + (long)length;
            while (stream.Position < num)
            {
                int num2 = stream.ReadByte();
                if (num2 != -1)
                {
                    switch (num2)
                    {
                        case 10:
                            if (instance.StatusCode == null)
                            {
                                instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                            }
                            else
                            {
                                DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                            }
                            continue;
                        case 18:
                            instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                            continue;
                        case 24:
                            instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                        case 34:
                            if (instance.ProtectionType == null)
                            {
                                instance.ProtectionType = DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream);
                            }
                            else
                            {
                                DataAttackProtectionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProtectionType);
                            }
                            continue;
                        case 40:
                            instance.Duration = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                            continue;
                    }
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num2, stream);
                    uint field = key.Field;
                    if (field == 0U)
                    {
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    }
                    SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
                throw new EndOfStreamException();
            }
            if (stream.Position != num)
            {
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            }
            return instance;
        }

        /// <summary>
        /// Returns a new array holding the unprefixed message.
        /// </summary>
        public byte[] ToBytes()
        {
            return ResponseAttackProtectionNetwork.SerializeToBytes(this);
        }

        public static void Serialize(Stream stream, ResponseAttackProtectionNetwork instance)
        {
            // Takes a pooled scratch stream that holds each nested message while its length is
            // measured. It goes back to the pool at the end of the method.
            MemoryStream memoryStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clears leftovers from the pool or from the previous nested field before reuse.
                memoryStream.SetLength(0L);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(memoryStream, instance.StatusCode);
                // The length is written as a varint before the body so the reader can find where
                // the nested message ends.
                uint num = (uint)memoryStream.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, num);
                // GetBuffer can be longer than the data written, so only the first num bytes are
                // copied.
                stream.Write(memoryStream.GetBuffer(), 0, (int)num);
            }
            // A null list and an empty list both produce no bytes. Each element gets its own key
            // and length prefix.
            if (instance.EntityUpdates != null)
            {
                foreach (DataEntityUpdateNetwork dataEntityUpdateNetwork in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    memoryStream.SetLength(0L);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(memoryStream, dataEntityUpdateNetwork);
                    uint num2 = (uint)memoryStream.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, num2);
                    stream.Write(memoryStream.GetBuffer(), 0, (int)num2);
                }
            }
            // Fields are written in ascending field order, and the two ints are written even at 0.
            stream.WriteByte(24);
            // Casting through long sign-extends negative values, which is why a negative int takes
            // ten varint bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.AreaId));
            if (instance.ProtectionType != null)
            {
                stream.WriteByte(34);
                memoryStream.SetLength(0L);
                DataAttackProtectionTypeNetwork.Serialize(memoryStream, instance.ProtectionType);
                uint num3 = (uint)memoryStream.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, num3);
                stream.Write(memoryStream.GetBuffer(), 0, (int)num3);
            }
            stream.WriteByte(40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.Duration));
            // The same scratch stream was reused for every nested field. Returning it here makes
            // it available to later Serialize calls.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memoryStream);
        }

        public static byte[] SerializeToBytes(ResponseAttackProtectionNetwork instance)
        {
            byte[] result;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                ResponseAttackProtectionNetwork.Serialize(memoryStream, instance);
                // ToArray copies only the written length, unlike GetBuffer above.
                result = memoryStream.ToArray();
            }
            return result;
        }

        public static void SerializeLengthDelimited(Stream stream, ResponseAttackProtectionNetwork instance)
        {
            byte[] array = ResponseAttackProtectionNetwork.SerializeToBytes(instance);
            // The byte-count prefix is what DeserializeLengthDelimited reads back to find the
            // message end.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)array.Length);
            stream.Write(array, 0, array.Length);
        }
    }
}
