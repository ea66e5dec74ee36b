/*
 * Decodes and encodes a protocol-buffer message holding a status code, a list of entity updates, a
 * world-map hero and a list of equipment outfit views, using the SilentOrbit ProtocolParser
 * helpers. Each read path shares one key dispatch and ends either at end of stream, at a varint
 * length prefix, or at a caller-given length. Reads merge into the instance they are given: the
 * two single messages are decoded into the existing objects and the two lists are appended to.
 * Writing emits only non-null members, measuring each nested message in a scratch stream taken
 * from ProtocolParser.Stack and returned once all fields are written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Equipment;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap
{
    /// <summary>
    /// Wire layout: fields 1 StatusCode, 2 EntityUpdates, 3 Hero and 4 Outfits are all
    /// length-delimited messages. There is no scalar field, so a fresh instance encodes to zero
    /// bytes.
    /// </summary>
    [global::System.Serializable]
    public class ResponseHeroInfoNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Repeated field 2; null after construction, set to an empty list by every deserialize
        /// overload, and one element is appended per record.
        /// </summary>
        public List<DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Field 3; stays null when the message has no field-3 record.
        /// </summary>
        public DataWorldMapHeroNetwork Hero { get; set; }
        /// <summary>
        /// Repeated field 4, handled like EntityUpdates: empty rather than null after any read, one
        /// element appended per record.
        /// </summary>
        public List<DataIEquipmentOutfitViewNetwork> Outfits { get; set; }
        /// <summary>
        /// Leaves every member null; Serialize skips each null member, so all of them are optional
        /// on the wire.
        /// </summary>
        public ResponseHeroInfoNetwork()
        {
        }
        /// <summary>
        /// Field 1; null unless a field-1 record was read.
        /// </summary>
        public DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Decodes into this object, so existing list items remain and StatusCode and Hero are
        /// updated in place when already set.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Consumes the stream to its end, so nothing else may follow the message in it.
        /// </summary>
        public static ResponseHeroInfoNetwork Deserialize(Stream stream)
        {
            var instance = new ResponseHeroInfoNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads a varint byte count first, then the body up to exactly that many bytes.
        /// </summary>
        public static ResponseHeroInfoNetwork DeserializeLengthDelimited(Stream stream)
        {
            ResponseHeroInfoNetwork instance = new ResponseHeroInfoNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The caller gives the body size; no prefix is read.
        /// </summary>
        public static ResponseHeroInfoNetwork DeserializeLength(Stream stream, int length)
        {
            ResponseHeroInfoNetwork instance = new ResponseHeroInfoNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }


        /// <summary>
        /// Treats the whole buffer as one message without a length prefix; an empty buffer gives
        /// null StatusCode and Hero and two empty lists.
        /// </summary>
        public static ResponseHeroInfoNetwork Deserialize(byte[] buffer)
        {
            ResponseHeroInfoNetwork instance = new ResponseHeroInfoNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Same, but merges into the given instance instead of a new one.
        /// </summary>
        public static ResponseHeroInfoNetwork Deserialize(byte[] buffer, ResponseHeroInfoNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Unbounded reader: the loop ends only at end of stream, which is also the only way it
        /// returns normally.
        /// </summary>
        public static ResponseHeroInfoNetwork Deserialize(Stream stream, ResponseHeroInfoNetwork instance)
        {
            // Both lists are created before the loop so the field cases can add without null
            // checks, and callers always get lists back.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            if (instance.Outfits == null)
                instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
            while (true)
            {
                // All four field numbers are below 16, so their keys are single bytes and are
                // matched directly.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                    // 10 = (1 << 3) | 2: field 1, length-delimited. A repeated occurrence is
                    // decoded into the existing StatusCode object rather than replacing it.
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    // 18 = (2 << 3) | 2: field 2; each occurrence adds one entity update.
                    case 18:
                        instance.EntityUpdates.Add(DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    // 26 = (3 << 3) | 2: field 3. As with StatusCode, a second Hero record is
                    // decoded into the object already there.
                    case 26:
                        if (instance.Hero == null)
                            instance.Hero = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.Hero);
                        continue;
                    // 34 = (4 << 3) | 2: field 4; each occurrence adds one outfit view, keeping
                    // the order of the wire.
                    case 34:
                        instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    default:
                        // Other bytes begin a possibly multi-byte key; field 0 means corrupt input
                        // and throws, and any other unknown field is skipped by its wire type, so
                        // newer senders can add fields.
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
        /// Bounded reader for a nested or prefixed message; the stream must support Position.
        /// </summary>
        public static ResponseHeroInfoNetwork DeserializeLengthDelimited(Stream stream, ResponseHeroInfoNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            if (instance.Outfits == null)
                instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
            // The prefix is turned into an absolute end position; with a prefix of 20 read by the
            // time Position is 3, the body occupies positions 3 to 22 and the limit is 23.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Landing exactly on the limit ends the message; overshooting means a field's
                // value crossed the declared boundary and throws.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                // End of stream before the limit is an error here, since the prefix promised more
                // bytes.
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
                    case 26:
                        if (instance.Hero == null)
                            instance.Hero = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.Hero);
                        continue;
                    case 34:
                        instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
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
        /// Same bounded loop, with the limit taken from the caller's length and the current
        /// position.
        /// </summary>
        public static ResponseHeroInfoNetwork DeserializeLength(Stream stream, int length, ResponseHeroInfoNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new List<DataEntityUpdateNetwork>();
            if (instance.Outfits == null)
                instance.Outfits = new List<DataIEquipmentOutfitViewNetwork>();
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
                    case 26:
                        if (instance.Hero == null)
                            instance.Hero = DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream);
                        else
                            DataWorldMapHeroNetwork.DeserializeLengthDelimited(stream, instance.Hero);
                        continue;
                    case 34:
                        instance.Outfits.Add(DataIEquipmentOutfitViewNetwork.DeserializeLengthDelimited(stream));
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
        /// Encodes the fields without a length prefix, the format Deserialize(byte[]) expects.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// Fields are written in number order 1 to 4; each nested message is first written to a
        /// scratch stream so its byte length can be written before it.
        /// </summary>
        public static void Serialize(Stream stream, ResponseHeroInfoNetwork instance)
        {
            // One pooled scratch stream serves every nested message in this call and is pushed
            // back after the last field.
            MemoryStream stream1 = ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte((byte)10);
                // Reset before each nested message so the measured Length covers only the message
                // about to be written.
                stream1.SetLength(0L);
                DataStatusCodeNetwork.Serialize(stream1, instance.StatusCode);
                uint num = (uint)stream1.Length;
                ProtocolParser.WriteUInt32(stream, num);
                // Only num bytes are copied, because GetBuffer returns the whole internal array,
                // which may be longer than the content.
                stream.Write(stream1.GetBuffer(), 0, (int)num);
            }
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
            // Written after all entity updates; a null Hero writes nothing, and reading then
            // leaves Hero null.
            if (instance.Hero != null)
            {
                stream.WriteByte((byte)26);
                stream1.SetLength(0L);
                DataWorldMapHeroNetwork.Serialize(stream1, instance.Hero);
                uint num = (uint)stream1.Length;
                ProtocolParser.WriteUInt32(stream, num);
                stream.Write(stream1.GetBuffer(), 0, (int)num);
            }
            // Null and empty lists both write nothing and both read back as an empty list.
            if (instance.Outfits != null)
            {
                foreach (DataIEquipmentOutfitViewNetwork outfit in instance.Outfits)
                {
                    stream.WriteByte((byte)34);
                    stream1.SetLength(0L);
                    DataIEquipmentOutfitViewNetwork.Serialize(stream1, outfit);
                    uint num = (uint)stream1.Length;
                    ProtocolParser.WriteUInt32(stream, num);
                    stream.Write(stream1.GetBuffer(), 0, (int)num);
                }
            }
            // Returns the scratch stream to the pool for the next Serialize call.
            ProtocolParser.Stack.Push(stream1);
        }

        /// <summary>
        /// A fresh MemoryStream makes the returned array exactly as long as the encoding; an
        /// instance with all members null gives an empty array.
        /// </summary>
        public static byte[] SerializeToBytes(ResponseHeroInfoNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                ResponseHeroInfoNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The message is encoded in full first, because its byte count must be written as a varint
        /// before the body.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, ResponseHeroInfoNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }

    }
}
