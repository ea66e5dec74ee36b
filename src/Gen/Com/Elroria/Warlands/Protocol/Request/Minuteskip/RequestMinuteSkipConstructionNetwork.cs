/*
 * Holds three integers (an area, a minute-skip item id and an amount) and moves them through the
 * protocol buffer wire format as varint fields 1, 2 and 3. The byte-array and stream entry points
 * all end in one of three read loops that differ only in how they find the end of the message.
 * Each loop dispatches on the first key byte and hands anything else to ProtocolParser to read and
 * skip. Serialize writes all three fields every time, and SerializeToBytes, ToBytes and
 * SerializeLengthDelimited are built on it.
 */
using System;

/// <summary>
/// Message for skipping time over a speed skip item.
/// </summary>
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Minuteskip
{
    [Serializable]
    public class RequestMinuteSkipConstructionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestMinuteSkipConstructionNetwork()
        {
        }

        /// <summary>
        /// Together with MinuteSkipId and Amount, this is wire field 1, 2 or 3 in declaration
        /// order.
        /// </summary>
        public int AreaId { get; set; }
        public int MinuteSkipId { get; set; }
        /// <summary>
        /// Amount is sent even when it is 0. If the data has no field 3, decoding leaves this
        /// property as it was.
        /// </summary>
        public int Amount { get; set; }
        /// <summary>
        /// Decodes into this object, so properties whose fields are absent from the buffer keep
        /// their earlier values.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        public static RequestMinuteSkipConstructionNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new RequestMinuteSkipConstructionNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestMinuteSkipConstructionNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new RequestMinuteSkipConstructionNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestMinuteSkipConstructionNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new RequestMinuteSkipConstructionNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        /// <summary>
        /// The whole array is read as a single message, up to its last byte.
        /// </summary>
        public static RequestMinuteSkipConstructionNetwork Deserialize(byte[] buffer)
        {
            var instance = new RequestMinuteSkipConstructionNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Fills the given instance and returns that same instance.
        /// </summary>
        public static RequestMinuteSkipConstructionNetwork Deserialize(byte[] buffer, RequestMinuteSkipConstructionNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Stops at the end of the stream, not at any length, so it suits input that holds exactly
        /// one message.
        /// </summary>
        public static RequestMinuteSkipConstructionNetwork Deserialize(System.IO.Stream stream, RequestMinuteSkipConstructionNetwork instance)
        {
            while (true)
            {
                // -1 from ReadByte is the only normal way out of this loop.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    // 8, 16 and 24 are fields 1, 2 and 3, each with wire type 0 (varint).
                    case 8:
                        // An area of 130 arrives as 08 82 01. 0x82 supplies the low bits 2 with
                        // the continuation flag set, and 0x01 adds 1 × 128.
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.MinuteSkipId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.Amount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                // A first byte that matches no known key starts a longer or unknown key, which
                // ReadKey completes.
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                // Field 0 never appears in well-formed data, so it signals a corrupted or
                // misaligned stream.
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                // Skipping by wire type keeps the reader aligned on the next key.
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Reads a length prefix first and then bounds every later read by it, so the stream must
        /// report Position.
        /// </summary>
        public static RequestMinuteSkipConstructionNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestMinuteSkipConstructionNetwork instance)
        {
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            // limit is an absolute position, so this works when the message starts partway into
            // the stream.
            long limit = stream.Position + length;
            while (true)
            {
                // Exactly reaching limit is success. Being past it means a varint crossed the
                // boundary.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                // Running out of data before the limit throws, because the prefix declared more
                // bytes than the stream had.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.MinuteSkipId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.Amount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Same bounded read as the prefixed form, with the length supplied by the caller.
        /// </summary>
        public static RequestMinuteSkipConstructionNetwork DeserializeLength(System.IO.Stream stream, int length, RequestMinuteSkipConstructionNetwork instance)
        {
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 16:
                        instance.MinuteSkipId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 24:
                        instance.Amount = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// Encodes this object's three fields into a new array.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// For AreaId 1, MinuteSkipId 2 and Amount 3 the output is the six bytes 08 01 10 02 18 03.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, RequestMinuteSkipConstructionNetwork instance)
        {
            var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            stream.WriteByte((byte)8);
            // The int-to-UInt64 cast sign-extends, so a negative value takes ten bytes and decodes
            // back to the same int.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.AreaId);
            stream.WriteByte((byte)16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.MinuteSkipId);
            stream.WriteByte((byte)24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.Amount);
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }

        /// <summary>
        /// ToArray returns only the written bytes, trimmed to their exact length.
        /// </summary>
        public static byte[] SerializeToBytes(RequestMinuteSkipConstructionNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(System.IO.Stream stream, RequestMinuteSkipConstructionNetwork instance)
        {
            // The body is built first because its final length must be written before it.
            var data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
