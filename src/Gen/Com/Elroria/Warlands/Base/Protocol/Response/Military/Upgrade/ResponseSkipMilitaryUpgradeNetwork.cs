/*
 * Reads and writes one response message in the protocol buffers wire format with the
 * ProtocolParser helpers. It carries five fields: nested status and production-type records as
 * fields 1 and 3, a repeated list of nested entity updates as field 2, and two integers as fields
 * 4 and 5. The three Deserialize loops decode keys identically and differ only in their stopping
 * rule: end of stream, a varint length prefix, or a caller-given length. Serialize emits the
 * fields in number order, measuring each nested record in a scratch MemoryStream popped from
 * ProtocolParser.Stack and pushed back at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade
{
    [Serializable]
    public class ResponseSkipMilitaryUpgradeNetwork : IProtoBuf
    {
        public ResponseSkipMilitaryUpgradeNetwork()
        {
        }
        /// <summary>
        /// Field 1. A null value means it is left out of the output, and repeated copies in the
        /// input merge into one object.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        /// <summary>
        /// Field 2. Every occurrence read is appended, so the list holds updates in wire order.
        /// </summary>
        public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        /// <summary>
        /// Field 3, handled like StatusCode: omitted when null and merged when seen again.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork Type { get; set; }
        /// <summary>
        /// Field 4, always written, even when zero.
        /// </summary>
        public int OldXmlLevelId { get; set; }
        /// <summary>
        /// Field 5, always written after field 4.
        /// </summary>
        public int NewXmlLevelId { get; set; }

        #region " Methods "
        #region IProtoBuf implementation

        /// <summary>
        /// Deserializes into this object rather than a new one. Updates already in EntityUpdates
        /// stay, and the new ones follow them.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Consumes the stream up to its end, so any bytes after this message would be parsed as
        /// more fields.
        /// </summary>
        public static ResponseSkipMilitaryUpgradeNetwork Deserialize(Stream stream)
        {
            ResponseSkipMilitaryUpgradeNetwork instance = new ResponseSkipMilitaryUpgradeNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Pairs with SerializeLengthDelimited: a varint byte count, then that many bytes of body.
        /// </summary>
        public static ResponseSkipMilitaryUpgradeNetwork DeserializeLengthDelimited(Stream stream)
        {
            ResponseSkipMilitaryUpgradeNetwork instance = new ResponseSkipMilitaryUpgradeNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Needs a stream with a readable Position, since the limit is computed from it.
        /// </summary>
        public static ResponseSkipMilitaryUpgradeNetwork DeserializeLength(Stream stream, int length)
        {
            ResponseSkipMilitaryUpgradeNetwork instance = new ResponseSkipMilitaryUpgradeNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ResponseSkipMilitaryUpgradeNetwork Deserialize(byte[] buffer)
        {
            ResponseSkipMilitaryUpgradeNetwork instance = new ResponseSkipMilitaryUpgradeNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseSkipMilitaryUpgradeNetwork Deserialize(byte[] buffer, ResponseSkipMilitaryUpgradeNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// A key is the field number times eight plus the wire type. Keys 10, 18 and 26 are fields
        /// 1, 2 and 3 with length-delimited bodies, while 32 and 40 are fields 4 and 5 as varints.
        /// Any other key, including a known field with an unexpected wire type, goes to default.
        /// </summary>
        public static ResponseSkipMilitaryUpgradeNetwork Deserialize(Stream stream, ResponseSkipMilitaryUpgradeNetwork instance)
        {
            // Created up front because case 18 adds to it without a null check.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                int keyByte = stream.ReadByte();
                // End of data is how this variant finishes; fields that never appeared keep their
                // current values.
                if(keyByte == -1)
                    break;
                switch(keyByte)
                {
                    default:
                        // The key is decoded starting from the byte already consumed. Field 0 is
                        // not a valid protocol buffers field number, so it signals corrupt input.
                        Key k = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(k.Field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        // Skipping uses the wire type, so unrecognised fields are passed over
                        // rather than rejected.
                        ProtocolParser.SkipKey(stream, k);
                        continue;
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        // An existing Type object has the new bytes merged into it instead of
                        // being replaced.
                        if(instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 32:
                        // The varint is read as 64 bits and narrowed. A level written as 7 arrives
                        // as the single byte 7 and casts back to 7, and a negative int survives
                        // because the cast keeps the low 32 bits.
                        instance.OldXmlLevelId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.NewXmlLevelId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            
            
            return instance;
        }
        
        public static ResponseSkipMilitaryUpgradeNetwork DeserializeLengthDelimited(Stream stream, ResponseSkipMilitaryUpgradeNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // A length prefix of 12 read from position 3 leaves Position at 4, making the limit
            // 16; the loop reads fields until Position reaches it.
            long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Within a bounded body, running out of data means the input was cut short.
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch(keyByte)
                {
                    default:
                        Key k = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(k.Field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, k);
                        continue;
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        if(instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 32:
                        instance.OldXmlLevelId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.NewXmlLevelId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            // Position beyond the limit means a nested record or skipped field crossed the message
            // boundary, and that is rejected.
            if(stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            
            return instance;
        }
        
        public static ResponseSkipMilitaryUpgradeNetwork DeserializeLength(Stream stream, int length, ResponseSkipMilitaryUpgradeNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The length comes from the caller rather than from the stream; the bounds checks
            // match the prefixed variant.
            long limit = stream.Position + length;
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch(keyByte)
                {
                    default:
                        Key k = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(k.Field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        ProtocolParser.SkipKey(stream, k);
                        continue;
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        if(instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 32:
                        instance.OldXmlLevelId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 40:
                        instance.NewXmlLevelId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            if(stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            
            return instance;
        }
        
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        public static void Serialize(Stream stream, ResponseSkipMilitaryUpgradeNetwork instance)
        {
            // Each nested record is serialized into this borrowed stream first, because its byte
            // count has to be written before its body.
            var msField = ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clearing the scratch stream before each nested record keeps earlier fields'
                // bytes out of the measured length.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                uint length = (uint)msField.Length;
                ProtocolParser.WriteUInt32(stream, length);
                // Only the first length bytes of GetBuffer are valid; the rest of the array is
                // spare capacity.
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            // A null or empty list contributes no bytes.
            if(instance.EntityUpdates != null)
            {
                foreach(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
                    uint length = (uint)msField.Length;
                    ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            }
            if(instance.Type != null)
            {
                stream.WriteByte(26);
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(msField, instance.Type);
                uint length = (uint)msField.Length;
                ProtocolParser.WriteUInt32(stream, length);
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            // Unlike the nested fields, the two integers have no null case and are always written
            // as key plus varint. Casting a negative int to ulong yields a ten-byte varint.
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.OldXmlLevelId);
            
            stream.WriteByte(40);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.NewXmlLevelId);
            
            // Pushed back so a later Serialize call can take it again.
            ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseSkipMilitaryUpgradeNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray returns just the written bytes, not the whole internal buffer.
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(Stream stream, ResponseSkipMilitaryUpgradeNetwork instance)
        {
            // Serializing to an array first gives the exact length needed for the varint prefix.
            byte[] data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
        #endregion
        #endregion
    }
}
