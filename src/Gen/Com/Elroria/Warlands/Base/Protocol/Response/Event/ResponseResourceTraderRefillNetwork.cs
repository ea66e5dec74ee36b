/*
 * Converts a response carrying a status message and a list of entity updates to and from protocol
 * buffer bytes with the SilentOrbit ProtocolBuffers helpers. Reading goes through one field loop
 * repeated in three stream methods. Those methods stop at end of stream, after the byte count
 * given by a varint length prefix, or after a byte count the caller gives. The byte-array
 * overloads wrap the array in a MemoryStream and call into them. Writing encodes each nested
 * message into a scratch MemoryStream from ProtocolParser.Stack, so that its length can be written
 * ahead of its bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event
{
    [global::System.Serializable]
    public class ResponseResourceTraderRefillNetwork : IProtoBuf
{
        /// <summary>
        /// Field 1. Decoding a second copy merges it into the object already held here.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        /// <summary>
        /// Field 2, repeated. Null and empty both serialize to no bytes, and decoding either one
        /// yields an empty list.
        /// </summary>
        public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Fills this object in place; entity updates decoded here are added after any already in
        /// the list.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        /// <summary>
        /// Stops only at end of stream, so any trailing bytes would be read as more fields.
        /// </summary>
        public static ResponseResourceTraderRefillNetwork Deserialize(Stream stream)
        {
            var instance = new ResponseResourceTraderRefillNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads the varint length prefix, then exactly that many bytes of body.
        /// </summary>
        public static ResponseResourceTraderRefillNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new ResponseResourceTraderRefillNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static ResponseResourceTraderRefillNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new ResponseResourceTraderRefillNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The entire array is treated as a single message.
        /// </summary>
        public static ResponseResourceTraderRefillNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseResourceTraderRefillNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseResourceTraderRefillNetwork Deserialize(byte[] buffer, ResponseResourceTraderRefillNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseResourceTraderRefillNetwork Deserialize(Stream stream, ResponseResourceTraderRefillNetwork instance)
        {
            // Created up front because case 18 calls Add unconditionally.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                // Both known keys fit in one byte, so the switch can test the raw byte.
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    break;
                switch(keyByte)
                {
                    // 10 = (1 << 3) | 2: field 1, length-delimited.
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    // 18 = (2 << 3) | 2: field 2, length-delimited; each occurrence is one list
                    // element, kept in wire order.
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                }
                
                // Any other key is decoded in full here, including keys longer than one byte.
                SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // Field number 0 cannot occur in valid data, so decoding aborts.
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                // Unknown fields are skipped by their wire type, so a sender with extra fields
                // still decodes.
                ProtocolParser.SkipKey(stream, key);
            }
            
            return instance;
        }

        public static ResponseResourceTraderRefillNetwork DeserializeLengthDelimited(Stream stream, ResponseResourceTraderRefillNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // Example: a prefix of 200 is a two-byte varint; read at position 10 it leaves
            // Position at 12, so the body ends at 212.
            long length = (long)ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                // Data ending before the declared length throws instead of returning a partial
                // message.
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch(keyByte)
                {
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                }
                
                SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            // Position beyond the limit means the last field ran past the body.
            if(stream.Position != length)
                throw new ProtocolBufferException("Read past max limit");
            
            return instance;
        }

        public static ResponseResourceTraderRefillNetwork DeserializeLength(Stream stream, int length, ResponseResourceTraderRefillNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The body length comes from the caller; no prefix is consumed.
            long endPosition = stream.Position + length;
            while(stream.Position < endPosition)
            {
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                switch(keyByte)
                {
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                }
                
                SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            if(stream.Position != endPosition)
                throw new ProtocolBufferException("Read past max limit");
            
            return instance;
        }
        
        public byte[] ToBytes() { return SerializeToBytes(this); }

        public static void Serialize(Stream stream, ResponseResourceTraderRefillNetwork instance)
        {
            // Pooled scratch stream, shared by every nested field written in this call.
            var msField = ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Reset so that the length below counts only this field's bytes.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                uint msField_length = (uint)msField.Length;
                ProtocolParser.WriteUInt32(stream, msField_length);
                // Only the used part of the backing array is copied.
                stream.Write(msField.GetBuffer(), 0, (int)msField_length);
            }
            if(instance.EntityUpdates != null)
            {
                // Each element gets its own key and length prefix.
                foreach(var i in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, i);
                    uint msField_length = (uint)msField.Length;
                    ProtocolParser.WriteUInt32(stream, msField_length);
                    stream.Write(msField.GetBuffer(), 0, (int)msField_length);
                }
            }
            // Pushed back so that later calls can reuse it.
            ProtocolParser.Stack.Push(msField);
        }

        public static byte[] SerializeToBytes(ResponseResourceTraderRefillNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, ResponseResourceTraderRefillNetwork instance)
        {
            // The body is fully encoded first because its length must be written before it.
            byte[] data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
