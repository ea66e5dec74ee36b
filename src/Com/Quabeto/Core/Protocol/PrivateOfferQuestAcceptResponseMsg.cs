/*
 * Represents a message with no fields. Serializing produces zero bytes, and every reader only
 * checks and consumes the keys in the input, skipping each one. The readers take the same three
 * forms as the other message classes: read to end of stream, read after a varint length prefix, or
 * read for a length the caller gives. That lets this empty message be framed inside a larger
 * stream like any other. The byte-array and ToObject overloads wrap their input in a MemoryStream.
 */
namespace Com.Quabeto.Core.Protocol
{
    public class PrivateOfferQuestAcceptResponseMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public PrivateOfferQuestAcceptResponseMsg() {
        }
        /// <summary>
        /// With no fields to set, this only checks the buffer's keys and returns the same object.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        public static PrivateOfferQuestAcceptResponseMsg Deserialize(System.IO.Stream stream)
        {
            PrivateOfferQuestAcceptResponseMsg instance = new PrivateOfferQuestAcceptResponseMsg();
            Deserialize(stream, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptResponseMsg DeserializeLengthDelimited(System.IO.Stream stream)
        {
            PrivateOfferQuestAcceptResponseMsg instance = new PrivateOfferQuestAcceptResponseMsg();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptResponseMsg DeserializeLength(System.IO.Stream stream, int length)
        {
            PrivateOfferQuestAcceptResponseMsg instance = new PrivateOfferQuestAcceptResponseMsg();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptResponseMsg Deserialize(byte[] buffer)
        {
            PrivateOfferQuestAcceptResponseMsg instance = new PrivateOfferQuestAcceptResponseMsg();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptResponseMsg Deserialize(byte[] buffer, PrivateOfferQuestAcceptResponseMsg instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// There is no switch because no field is recognised. Each key read is skipped, so input
        /// carrying unknown fields is accepted, and an empty stream returns at once.
        /// </summary>
        public static PrivateOfferQuestAcceptResponseMsg Deserialize(System.IO.Stream stream, PrivateOfferQuestAcceptResponseMsg instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                {
                    // ReadKey decodes the whole key starting from the first byte. Field 0 is
                    // invalid in the wire format and aborts the read; any other key is skipped by
                    // its wire type.
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            return instance;
        }
        public static PrivateOfferQuestAcceptResponseMsg DeserializeLengthDelimited(System.IO.Stream stream, PrivateOfferQuestAcceptResponseMsg instance)
        {
            // A prefix of 0 makes limit equal to the current Position, so the loop ends before
            // reading anything.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Reaching the limit exactly ends the message. Going beyond it means a skipped
                // value overran the declared length.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // End of stream before the limit means the input was cut short.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                {
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            return instance;
        }
        public static PrivateOfferQuestAcceptResponseMsg DeserializeLength(System.IO.Stream stream, int length, PrivateOfferQuestAcceptResponseMsg instance)
        {
            // The length comes from the caller. A negative value leaves limit behind Position, so
            // the first check throws.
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
                {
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
        /// Writes nothing to stream; the entry popped from ProtocolParser.Stack is pushed straight
        /// back.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, PrivateOfferQuestAcceptResponseMsg instance)
        {
            var msms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msms);
        }
        /// <summary>
        /// Always returns an empty array, since Serialize writes no bytes.
        /// </summary>
        public static byte[] SerializeToBytes(PrivateOfferQuestAcceptResponseMsg instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// The body is empty, so this writes a single 00 byte, the varint for length 0.
        /// DeserializeLengthDelimited reads that back as an empty message.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, PrivateOfferQuestAcceptResponseMsg instance)
        {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
