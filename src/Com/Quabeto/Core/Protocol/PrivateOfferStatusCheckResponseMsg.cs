/*
 * Carries an empty protocol buffers message. Serialize writes no bytes and the readers recognise
 * no field, so parsing only consumes and skips whatever keys arrive. Input can be read to end of
 * stream, after a varint length prefix, or for a length the caller gives, the same layout the
 * other message classes use, so it can be framed the same way. Byte-array inputs and ToObject go
 * through a MemoryStream to the read-to-end reader.
 */
namespace Com.Quabeto.Core.Protocol
{
    public class PrivateOfferStatusCheckResponseMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public PrivateOfferStatusCheckResponseMsg() {
        }
        /// <summary>
        /// Returns this object unchanged; the buffer's keys are only checked.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        public static PrivateOfferStatusCheckResponseMsg Deserialize(System.IO.Stream stream)
        {
            PrivateOfferStatusCheckResponseMsg instance = new PrivateOfferStatusCheckResponseMsg();
            Deserialize(stream, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckResponseMsg DeserializeLengthDelimited(System.IO.Stream stream)
        {
            PrivateOfferStatusCheckResponseMsg instance = new PrivateOfferStatusCheckResponseMsg();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckResponseMsg DeserializeLength(System.IO.Stream stream, int length)
        {
            PrivateOfferStatusCheckResponseMsg instance = new PrivateOfferStatusCheckResponseMsg();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckResponseMsg Deserialize(byte[] buffer)
        {
            PrivateOfferStatusCheckResponseMsg instance = new PrivateOfferStatusCheckResponseMsg();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static PrivateOfferStatusCheckResponseMsg Deserialize(byte[] buffer, PrivateOfferStatusCheckResponseMsg instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// An empty stream returns immediately. Otherwise each key is decoded and its value
        /// skipped, so extra fields are accepted without error.
        /// </summary>
        public static PrivateOfferStatusCheckResponseMsg Deserialize(System.IO.Stream stream, PrivateOfferStatusCheckResponseMsg instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                {
                    // Field number 0 is never valid in the wire format, so reaching it means the
                    // stream is misaligned or corrupt, and reading stops with an exception.
                    SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            return instance;
        }
        public static PrivateOfferStatusCheckResponseMsg DeserializeLengthDelimited(System.IO.Stream stream, PrivateOfferStatusCheckResponseMsg instance)
        {
            // The prefix plus the current Position gives the end offset. The 00 written by
            // SerializeLengthDelimited produces a limit equal to Position, so the loop exits at
            // once.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Overshooting the limit means a skipped field ran beyond the declared length.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // The stream ended inside the declared length, so the message is incomplete.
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
        public static PrivateOfferStatusCheckResponseMsg DeserializeLength(System.IO.Stream stream, int length, PrivateOfferStatusCheckResponseMsg instance)
        {
            // A negative length makes limit smaller than Position, and the loop throws straight
            // away.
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
        /// <summary>
        /// Produces the same bytes as SerializeToBytes, which here means none.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        /// <summary>
        /// There are no fields, so nothing is written; the ProtocolParser.Stack entry is popped and
        /// pushed back unchanged.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, PrivateOfferStatusCheckResponseMsg instance)
        {
            var msms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msms);
        }
        /// <summary>
        /// The result is always a zero-length array.
        /// </summary>
        public static byte[] SerializeToBytes(PrivateOfferStatusCheckResponseMsg instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Writes the varint length 0 as one byte followed by an empty body, so the framed form is
        /// just 00.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, PrivateOfferStatusCheckResponseMsg instance)
        {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
