/*
 * Encodes and decodes a protocol buffer response holding a status message and a repeated list of
 * entity updates, using SilentOrbit ProtocolBuffers. Deserialize, DeserializeLengthDelimited and
 * DeserializeLength repeat a single field loop and differ in their stop condition: the end of the
 * stream, a length prefix read from it, or a length passed in. Every other reader creates an
 * instance or a MemoryStream and forwards to one of them. Serialize borrows a scratch stream from
 * ProtocolParser.Stack to size each nested message before writing it, then returns the stream when
 * done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Player
{
    [global::System.Serializable]
    public class ResponseSavePlayerPrefsNetwork : IProtoBuf
{
        /// <summary>
        /// Field 1, nested. If it is absent on the wire it stays null; a later copy is decoded into
        /// the object the first one created.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        /// <summary>
        /// Field 2, repeated nested messages kept in wire order.
        /// </summary>
        public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

        /// <summary>
        /// Decodes into this object, so calling it twice on one instance doubles up the entity
        /// updates.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        /// <summary>
        /// Reads to end of stream; no length bound applies.
        /// </summary>
        public static ResponseSavePlayerPrefsNetwork Deserialize(Stream stream)
        {
            var instance = new ResponseSavePlayerPrefsNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads a varint length first, then exactly that many bytes.
        /// </summary>
        public static ResponseSavePlayerPrefsNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new ResponseSavePlayerPrefsNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads exactly length bytes, with no prefix.
        /// </summary>
        public static ResponseSavePlayerPrefsNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new ResponseSavePlayerPrefsNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The whole array is treated as one message.
        /// </summary>
        public static ResponseSavePlayerPrefsNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseSavePlayerPrefsNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseSavePlayerPrefsNetwork Deserialize(byte[] buffer, ResponseSavePlayerPrefsNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseSavePlayerPrefsNetwork Deserialize(Stream stream, ResponseSavePlayerPrefsNetwork instance)
        {
            // Makes sure case 18 has a list to add to; an instance's existing list is kept.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                int keyByte = stream.ReadByte();
                // End of stream here simply ends the message.
                if(keyByte == -1)
                    break;
                switch(keyByte)
                {
                    // Key 10: field 1, wire type 2.
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    // Key 18: field 2, wire type 2; one element per entry.
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                }
                
                // Falls back to full key parsing for any byte not matched above, which also
                // handles multi-byte keys.
                SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // Zero is not a legal field number, so the stream is treated as corrupt.
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                // Skips the value so that unknown fields do not stop decoding.
                ProtocolParser.SkipKey(stream, key);
            }
            
            return instance;
        }

        public static ResponseSavePlayerPrefsNetwork DeserializeLengthDelimited(Stream stream, ResponseSavePlayerPrefsNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // Turns the prefix into an absolute end offset: a prefix of 3 read at position 0 ends
            // the body at 1 + 3 = 4.
            long length = (long)ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                // Reaching end of data before that offset means the message was cut short.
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
            // Reached only if a field overshot the end offset.
            if(stream.Position != length)
                throw new ProtocolBufferException("Read past max limit");
            
            return instance;
        }

        public static ResponseSavePlayerPrefsNetwork DeserializeLength(Stream stream, int length, ResponseSavePlayerPrefsNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The absolute end is computed from the caller's length.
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

        public static void Serialize(Stream stream, ResponseSavePlayerPrefsNetwork instance)
        {
            // Taken from the shared pool and handed back at the end of this method.
            var msField = ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // The length prefix needs the nested message's size, so the message is encoded
                // into the scratch stream first.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                uint msField_length = (uint)msField.Length;
                ProtocolParser.WriteUInt32(stream, msField_length);
                // Copies only the used bytes, not the whole backing array.
                stream.Write(msField.GetBuffer(), 0, (int)msField_length);
            }
            if(instance.EntityUpdates != null)
            {
                // A null or empty list writes nothing.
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
            // Hands the scratch stream back to the pool.
            ProtocolParser.Stack.Push(msField);
        }

        public static byte[] SerializeToBytes(ResponseSavePlayerPrefsNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // Returns a copy holding exactly the written bytes.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, ResponseSavePlayerPrefsNetwork instance)
        {
            // Encodes once into an array to learn its length, then writes the prefix and the body.
            byte[] data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
