/*
 * Converts a record holding a single offer identifier to and from the protocol buffers wire
 * format, using SilentOrbit's ProtocolParser. Three readers do the parsing: to end of stream,
 * after a varint length prefix, or for a length the caller gives. The other Deserialize overloads
 * and ToObject either create an instance or reuse one and hand it to one of these readers.
 * Serialize writes the one field, and the byte-array and length-prefixed writers are built on it.
 */
namespace Com.Quabeto.Core.Protocol
{
    public class PrivateOfferStatusCheckRequestMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public PrivateOfferStatusCheckRequestMsg() {
        }
        /// <summary>
        /// Field 1, varint-encoded. If the input lacks it, the value stays 0, or keeps its earlier
        /// value on a reused instance.
        /// </summary>
        public uint OfferId {get;set;}
        /// <summary>
        /// Reuses this object, so OfferId is overwritten only when buffer contains field 1.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        public static PrivateOfferStatusCheckRequestMsg Deserialize(System.IO.Stream stream)
        {
            PrivateOfferStatusCheckRequestMsg instance = new PrivateOfferStatusCheckRequestMsg();
            Deserialize(stream, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckRequestMsg DeserializeLengthDelimited(System.IO.Stream stream)
        {
            PrivateOfferStatusCheckRequestMsg instance = new PrivateOfferStatusCheckRequestMsg();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckRequestMsg DeserializeLength(System.IO.Stream stream, int length)
        {
            PrivateOfferStatusCheckRequestMsg instance = new PrivateOfferStatusCheckRequestMsg();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckRequestMsg Deserialize(byte[] buffer)
        {
            PrivateOfferStatusCheckRequestMsg instance = new PrivateOfferStatusCheckRequestMsg();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckRequestMsg Deserialize(byte[] buffer, PrivateOfferStatusCheckRequestMsg instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Reads key after key until the stream ends, so the message must fill the rest of the
        /// stream. If field 1 repeats, the last value is kept.
        /// </summary>
        public static PrivateOfferStatusCheckRequestMsg Deserialize(System.IO.Stream stream, PrivateOfferStatusCheckRequestMsg instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // 8 is the one-byte key (1 << 3) | 0, meaning field 1 with varint encoding.
                    case 8:
                        instance.OfferId = (uint)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    default:
                        // Other keys are decoded in full and their values skipped; this includes
                        // multi-byte keys and field 1 with a non-varint wire type. Field number 0
                        // cannot be valid and stops the read.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        public static PrivateOfferStatusCheckRequestMsg DeserializeLengthDelimited(System.IO.Stream stream, PrivateOfferStatusCheckRequestMsg instance)
        {
            // The varint prefix becomes an absolute end offset. A prefix of 2 read as the stream's
            // first byte gives limit 1 + 2 = 3, which covers the body 08 07.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Stopping exactly at the limit ends the message. A position past it means a value
                // straddled the boundary, which is treated as an error.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Hitting end of stream before the limit means the input was truncated.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.OfferId = (uint)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        public static PrivateOfferStatusCheckRequestMsg DeserializeLength(System.IO.Stream stream, int length, PrivateOfferStatusCheckRequestMsg instance)
        {
            // The length comes from the caller. A negative length gives a limit behind Position,
            // so the first check throws.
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
                        instance.OfferId = (uint)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        /// <summary>
        /// Field 1 is written even when OfferId is 0, so the output is never empty: OfferId 7 gives
        /// 08 07, and OfferId 0 gives 08 00.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, PrivateOfferStatusCheckRequestMsg instance)
        {
            // Pops from the shared ProtocolParser.Stack and pushes the same entry back, leaving
            // the stack as it was on a normal return.
            var msms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)(instance.OfferId));
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msms);
        }
        public static byte[] SerializeToBytes(PrivateOfferStatusCheckRequestMsg instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// The body length must be known before the body is written, so the body is built in a
        /// temporary array first. OfferId 7 is written as 02 08 07.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, PrivateOfferStatusCheckRequestMsg instance)
        {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
