/*
 * Converts a record holding an offer identifier and an accept flag to and from the protocol
 * buffers wire format, using the SilentOrbit ProtocolParser helpers. Every Deserialize overload
 * and ToObject passes its work to one of three readers: one reads to the end of the stream, one
 * reads a varint length prefix first, and one takes the length from the caller. Serialize writes
 * both fields, and ToBytes, SerializeToBytes and SerializeLengthDelimited are all built on it.
 */
namespace Com.Quabeto.Core.Protocol
{
    public class PrivateOfferQuestAcceptRequestMsg : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public PrivateOfferQuestAcceptRequestMsg() {
        }
        /// <summary>
        /// Field 1, varint-encoded. It stays 0 when the input never carries it, because the readers
        /// only assign the fields they find.
        /// </summary>
        public uint OfferId {get;set;}
        public bool Accepted {get;set;}
        /// <summary>
        /// Fills this instance rather than a new one, so a field missing from buffer keeps whatever
        /// value the object already held.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        public static PrivateOfferQuestAcceptRequestMsg Deserialize(System.IO.Stream stream)
        {
            PrivateOfferQuestAcceptRequestMsg instance = new PrivateOfferQuestAcceptRequestMsg();
            Deserialize(stream, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptRequestMsg DeserializeLengthDelimited(System.IO.Stream stream)
        {
            PrivateOfferQuestAcceptRequestMsg instance = new PrivateOfferQuestAcceptRequestMsg();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptRequestMsg DeserializeLength(System.IO.Stream stream, int length)
        {
            PrivateOfferQuestAcceptRequestMsg instance = new PrivateOfferQuestAcceptRequestMsg();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptRequestMsg Deserialize(byte[] buffer)
        {
            PrivateOfferQuestAcceptRequestMsg instance = new PrivateOfferQuestAcceptRequestMsg();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static PrivateOfferQuestAcceptRequestMsg Deserialize(byte[] buffer, PrivateOfferQuestAcceptRequestMsg instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Reads until ReadByte reports end of stream, so the message must fill the rest of the
        /// stream. If a field appears twice, the last value wins.
        /// </summary>
        public static PrivateOfferQuestAcceptRequestMsg Deserialize(System.IO.Stream stream, PrivateOfferQuestAcceptRequestMsg instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // 8 is (field 1 << 3) | wire type 0, the one-byte key for the varint OfferId.
                    case 8:
                        instance.OfferId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    // 16 is (field 2 << 3) | wire type 0; ReadBool reads the varint that follows
                    // as the flag.
                    case 16:
                        instance.Accepted = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        // Every other first byte is decoded as a full key and its value skipped by
                        // wire type. This covers multi-byte keys and also field 1 or 2 sent with
                        // another wire type. Field number 0 never occurs in valid input, so it
                        // aborts the read.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        if (key.Field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        public static PrivateOfferQuestAcceptRequestMsg DeserializeLengthDelimited(System.IO.Stream stream, PrivateOfferQuestAcceptRequestMsg instance)
        {
            // The prefix becomes an absolute end position. A prefix of 4 read from position 0
            // leaves Position at 1, so limit is 5. The stream must be able to report Position.
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Landing exactly on the limit ends the message. Being past it means the last
                // value ran over the declared length, and that is reported as an error.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // Running out of stream before the declared length is reached means the input was
                // cut short.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 8:
                        instance.OfferId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    case 16:
                        instance.Accepted = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
        public static PrivateOfferQuestAcceptRequestMsg DeserializeLength(System.IO.Stream stream, int length, PrivateOfferQuestAcceptRequestMsg instance)
        {
            // Works like the length-delimited reader, but the caller supplies the byte count. A
            // negative length puts limit behind Position, so the first check throws.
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
                        instance.OfferId = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                        continue;
                    case 16:
                        instance.Accepted = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
        /// Both keys and values are written even when they hold 0 or false. OfferId 5 with Accepted
        /// true gives 08 05 10 01; OfferId 300 with Accepted false gives 08 AC 02 10 00.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, PrivateOfferQuestAcceptRequestMsg instance)
        {
            // An entry is taken off the shared ProtocolParser.Stack and pushed back before
            // returning, so on a normal return the stack is as it was on entry.
            var msms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, instance.OfferId);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Accepted);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msms);
        }
        public static byte[] SerializeToBytes(PrivateOfferQuestAcceptRequestMsg instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Builds the body in a temporary array first because its varint length has to come before
        /// it. The 4-byte body 08 05 10 01 is written as 04 08 05 10 01.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, PrivateOfferQuestAcceptRequestMsg instance)
        {
            byte[] data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
