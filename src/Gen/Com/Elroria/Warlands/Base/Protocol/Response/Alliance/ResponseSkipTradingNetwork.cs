/*
 * Converts one response message to and from the protocol buffers wire format, using the
 * ProtocolParser helpers for varints, keys and skipping. The message has three fields: a nested
 * status record as field 1, any number of nested entity update records as field 2, and an integer
 * as field 3. The Deserialize variants share one key-dispatch loop and differ only in where they
 * stop: at end of stream, at a varint length prefix, or at a length the caller supplies. Serialize
 * writes the fields in number order, borrowing a scratch MemoryStream from ProtocolParser.Stack
 * and pushing it back at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
    [Serializable]
    public class ResponseSkipTradingNetwork : IProtoBuf
    {
        public ResponseSkipTradingNetwork()
        {
        }
        /// <summary>
        /// Field 1. It is left out of the output when null, and if the input carries it more than
        /// once, the later copies are merged into the same object.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        /// <summary>
        /// Field 2, a repeated field. Each occurrence in the input appends one element, so list
        /// order follows wire order.
        /// </summary>
        public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        /// <summary>
        /// Field 3. It is written on every Serialize, even when zero.
        /// </summary>
        public int XmlKingdomId { get; set; }

        #region " Methods "
        #region IProtoBuf implementation

        /// <summary>
        /// Fills this same object from the buffer and returns it. Because the existing
        /// EntityUpdates list is reused, calling it twice on one object appends the second buffer's
        /// updates after the first.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Reads fields until the stream reports end of data, so the stream must hold nothing but
        /// this message.
        /// </summary>
        public static ResponseSkipTradingNetwork Deserialize(Stream stream)
        {
            ResponseSkipTradingNetwork instance = new ResponseSkipTradingNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message body, as written by
        /// SerializeLengthDelimited.
        /// </summary>
        public static ResponseSkipTradingNetwork DeserializeLengthDelimited(Stream stream)
        {
            ResponseSkipTradingNetwork instance = new ResponseSkipTradingNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static ResponseSkipTradingNetwork DeserializeLength(Stream stream, int length)
        {
            ResponseSkipTradingNetwork instance = new ResponseSkipTradingNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        public static ResponseSkipTradingNetwork Deserialize(byte[] buffer)
        {
            ResponseSkipTradingNetwork instance = new ResponseSkipTradingNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseSkipTradingNetwork Deserialize(byte[] buffer, ResponseSkipTradingNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Each key byte is the field number times eight plus the wire type. So 10 is field 1
        /// length-delimited, 18 is field 2 length-delimited and 24 is field 3 as a varint. A known
        /// field arriving with any other wire type falls to default and is skipped.
        /// </summary>
        public static ResponseSkipTradingNetwork Deserialize(Stream stream, ResponseSkipTradingNetwork instance)
        {
            // The list must exist before the loop because case 18 adds to it without a null check;
            // an existing list is kept, not cleared.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    break;
                switch(keyByte)
                {
                    default:
                        // The full key is decoded starting from the byte already consumed. Field 0
                        // is not a valid field number, so it signals corrupt input.
                        Key k = ProtocolParser.ReadKey((byte)keyByte, stream);
                        if(k.Field == 0)
                            throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        // Unknown fields are skipped according to their wire type, so input with
                        // fields this class does not know still parses.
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
                    case 24:
                        // The value travels as a 64-bit varint and is narrowed back. For example,
                        // -1 is written as the ulong 0xFFFFFFFFFFFFFFFF, and the cast keeps the
                        // low 32 bits, giving -1 again.
                        instance.XmlKingdomId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            
            
            return instance;
        }
        
        public static ResponseSkipTradingNetwork DeserializeLengthDelimited(Stream stream, ResponseSkipTradingNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The limit is the byte count plus the position after the prefix. A prefix of 5 read
            // from position 0 leaves Position at 1, so the loop stops at 6.
            long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
            while(stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Inside a bounded body, the stream ending before the limit means truncated input,
                // so this variant throws instead of breaking.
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
                    case 24:
                        instance.XmlKingdomId = (int) ProtocolParser.ReadUInt64(stream);
                        continue;
                }
            }
            // A nested record or skipped field that reads beyond the limit leaves Position past
            // it, and that is reported rather than accepted.
            if(stream.Position != limit)
                throw new ProtocolBufferException("Read past max limit");
            
            return instance;
        }
        
        public static ResponseSkipTradingNetwork DeserializeLength(Stream stream, int length, ResponseSkipTradingNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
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
                    case 24:
                        instance.XmlKingdomId = (int) ProtocolParser.ReadUInt64(stream);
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
        
        public static void Serialize(Stream stream, ResponseSkipTradingNetwork instance)
        {
            // A nested record's length has to be written before its bytes, so each record is first
            // serialized into this borrowed scratch stream to measure it.
            var msField = ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                uint length = (uint)msField.Length;
                ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer exposes the whole internal array, which can be longer than the data,
                // so only length bytes are copied.
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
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
            // Key 24, then the value as a varint. Because the int is widened to ulong, a negative
            // value takes ten bytes.
            stream.WriteByte(24);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlKingdomId);
            
            ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseSkipTradingNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(Stream stream, ResponseSkipTradingNetwork instance)
        {
            // The whole body is built first, because the varint length prefix must come before it.
            byte[] data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
        #endregion
        #endregion
    }
}
