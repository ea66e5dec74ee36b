/*
 * Decodes and encodes a protocol-buffer message carrying a status code, a list of entity updates
 * and a hero id, using the SilentOrbit ProtocolParser helpers. Every read path ends in one of
 * three loops that share the same key dispatch and differ only in where they stop: at end of
 * stream, at a varint length prefix, or at a caller-given length. Reads merge into the instance
 * they are given, so nested messages are refilled, lists are appended to and the hero id is
 * overwritten. Writing pulls a scratch MemoryStream from ProtocolParser.Stack to measure each
 * nested message before its length prefix, and returns it at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave
{
    /// <summary>
    /// Wire layout: field 1 StatusCode and field 2 EntityUpdates are length-delimited messages
    /// (wire type 2), field 3 HeroId is a varint (wire type 0). Serialize writes them in the order
    /// 1, 2, 3, but the readers accept them in any order.
    /// </summary>
    [global::System.Serializable]
    public class ResponseHeroReturnedFromCaveNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Repeated field 2; each record on the wire appends one element. Null after construction,
        /// but every deserialize overload replaces null with an empty list first.
        /// </summary>
        public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3. Serialize writes it even when it is 0, so a decoded message always carries it.
        /// </summary>
        public int HeroId { get; set; }

        /// <summary>
        /// Leaves StatusCode and EntityUpdates null; Serialize skips null references, so a fresh
        /// instance encodes only the HeroId key and a 0 value.
        /// </summary>
        public ResponseHeroReturnedFromCaveNetwork()
        {
        }
        public DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Decodes into this object, not into a new one, so earlier list items stay and new ones
        /// are added after them.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Reads until the stream has no bytes left, so the stream must contain this one message
        /// and nothing after it.
        /// </summary>
        public static ResponseHeroReturnedFromCaveNetwork Deserialize(Stream stream)
        {
            var instance = new ResponseHeroReturnedFromCaveNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message body and stops exactly at the end of that
        /// body.
        /// </summary>
        public static ResponseHeroReturnedFromCaveNetwork DeserializeLengthDelimited(Stream stream)
        {
            ResponseHeroReturnedFromCaveNetwork instance = new ResponseHeroReturnedFromCaveNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// For callers that already know the body size; no prefix is read from the stream.
        /// </summary>
        public static ResponseHeroReturnedFromCaveNetwork DeserializeLength(Stream stream, int length)
        {
            ResponseHeroReturnedFromCaveNetwork instance = new ResponseHeroReturnedFromCaveNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// The buffer is taken as one whole message with no length prefix.
        /// </summary>
        public static ResponseHeroReturnedFromCaveNetwork Deserialize(byte[] buffer)
        {
            ResponseHeroReturnedFromCaveNetwork instance = new ResponseHeroReturnedFromCaveNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseHeroReturnedFromCaveNetwork Deserialize(byte[] buffer, ResponseHeroReturnedFromCaveNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Main unbounded reader: end of stream is the normal way out of the loop, even before any
        /// field has been read, which yields an empty message.
        /// </summary>
        public static ResponseHeroReturnedFromCaveNetwork Deserialize(Stream stream, ResponseHeroReturnedFromCaveNetwork instance)
        {
            // Made non-null up front so the field-2 case can add to it without a check, and so
            // callers get an empty list rather than null when no field 2 is present.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            while (true)
            {
                // Each field number here is below 16, so its key fits in one byte and can be
                // matched against the raw byte value.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // 10 = (1 << 3) | 2: field 1, length-delimited.
                    case 10:
                        // A second field-1 record is decoded into the existing StatusCode object
                        // rather than replacing it, following protobuf merge rules for embedded
                        // messages.
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    // 18 = (2 << 3) | 2: field 2, length-delimited; each occurrence is one list
                    // item.
                    case 18:
                        instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    // 24 = (3 << 3) | 0: field 3, varint. The 64-bit value is cut to its low 32
                    // bits, so a HeroId of -1 written as 0xFFFFFFFFFFFFFFFF reads back as -1.
                    case 24:
                        instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Any other byte starts a key that may span several bytes; ReadKey decodes
                        // it from this first byte onward. Field 0 cannot occur in valid data, so
                        // it is rejected; for other unknown fields SkipKey uses the wire type to
                        // step over the value.
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0u)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }

            return instance;
        }

        /// <summary>
        /// Bounded reader for a message nested after a varint length prefix; the stream must report
        /// Position.
        /// </summary>
        public static ResponseHeroReturnedFromCaveNetwork DeserializeLengthDelimited(Stream stream, ResponseHeroReturnedFromCaveNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            // The limit is an absolute position: if the prefix is 5 and reading it leaves Position
            // at 1, the body ends at position 6.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Stops only when the position lands exactly on the limit; a field whose value
                // runs past the limit throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                // Unlike the unbounded reader, running out of bytes before the limit is an error,
                // because the prefix promised more data.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0u)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }

            return instance;
        }

        /// <summary>
        /// Same as the length-delimited reader, except the byte count comes from the caller and the
        /// limit is set from the current position.
        /// </summary>
        public static ResponseHeroReturnedFromCaveNetwork DeserializeLength(Stream stream, int length, ResponseHeroReturnedFromCaveNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0u)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }

            return instance;
        }

        /// <summary>
        /// Encodes the fields without a length prefix; Deserialize(byte[]) reads this format back.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// Writes the fields straight to the target stream; nested messages go through a scratch
        /// stream first, because their byte length must be written before their bytes.
        /// </summary>
        public static void Serialize(Stream stream, ResponseHeroReturnedFromCaveNetwork instance)
        {
            // The scratch stream is reused for every nested message in this call and is pushed
            // back onto the pool at the end.
            MemoryStream stream1 = ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte((byte)10);
                // Clears what the previous nested message left, so the Length measured below
                // covers only this one.
                stream1.SetLength(0L);
                DataStatusCodeNetwork.Serialize(stream1, instance.StatusCode);
                uint num = (uint)stream1.Length;
                ProtocolParser.WriteUInt32(stream, num);
                // GetBuffer returns the stream's whole internal array, which can be larger than
                // its content, so only the first num bytes are copied.
                stream.Write(stream1.GetBuffer(), 0, (int)num);
            }
            // A null list writes nothing, the same as an empty one; on reading, both come back as
            // an empty list.
            if (instance.EntityUpdates != null)
            {
                foreach (DataEntityUpdateNetwork entityUpdate in instance.EntityUpdates)
                {
                    stream.WriteByte((byte)18);
                    stream1.SetLength(0L);
                    DataEntityUpdateNetwork.Serialize(stream1, entityUpdate);
                    uint num = (uint)stream1.Length;
                    ProtocolParser.WriteUInt32(stream, num);
                    stream.Write(stream1.GetBuffer(), 0, (int)num);
                }
            }
            // No default check: HeroId 0 still costs two bytes (key 24, value 0), and a negative
            // id is sign-extended into a ten-byte varint.
            stream.WriteByte((byte)24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
            ProtocolParser.Stack.Push(stream1);
        }

        /// <summary>
        /// Goes through a fresh MemoryStream so the result is an array sized exactly to the
        /// encoding.
        /// </summary>
        public static byte[] SerializeToBytes(ResponseHeroReturnedFromCaveNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                ResponseHeroReturnedFromCaveNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Encodes the whole message first, because its length prefix has to be written before the
        /// body; DeserializeLengthDelimited reads this format back.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, ResponseHeroReturnedFromCaveNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

    }
}
