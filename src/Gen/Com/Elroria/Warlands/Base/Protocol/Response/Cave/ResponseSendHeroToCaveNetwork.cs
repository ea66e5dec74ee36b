/*
 * Converts a four-field response message to and from the protocol buffer wire format using the
 * SilentOrbit ProtocolBuffers helpers. The three stream readers share one field loop and differ
 * mainly in where they stop: at end of stream, after a varint length prefix's byte count, or after
 * a length the caller passes. The single-argument and byte-array overloads create an instance or
 * wrap the array, then hand off to those readers. Serialize writes each nested message through a
 * scratch MemoryStream borrowed from ProtocolParser.Stack, and SerializeToBytes and
 * SerializeLengthDelimited build on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave
{
    [global::System.Serializable]
    public class ResponseSendHeroToCaveNetwork : IProtoBuf
{
        /// <summary>
        /// Field 1, a nested message; when a second copy arrives on the wire it is merged into the
        /// existing object rather than replacing it.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        /// <summary>
        /// Field 2, repeated: each occurrence on the wire adds one element, and each element is
        /// written as its own length-prefixed entry.
        /// </summary>
        public List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        /// <summary>
        /// Field 3 as a varint; Serialize writes it on every call, including when it is 0.
        /// </summary>
        public int RemainingTime { get; set; }
        public int HeroId { get; set; }

        /// <summary>
        /// Reads into this instance instead of a new one, so a StatusCode already set is merged and
        /// decoded updates are appended to any list already present.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        /// <summary>
        /// Decodes until the stream reports end of data, so the stream must hold exactly one
        /// message with nothing after it.
        /// </summary>
        public static ResponseSendHeroToCaveNetwork Deserialize(Stream stream)
        {
            var instance = new ResponseSendHeroToCaveNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message body, in the form
        /// SerializeLengthDelimited writes.
        /// </summary>
        public static ResponseSendHeroToCaveNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new ResponseSendHeroToCaveNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// For callers that already know the body size; no length prefix is read.
        /// </summary>
        public static ResponseSendHeroToCaveNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new ResponseSendHeroToCaveNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wraps the buffer in a MemoryStream and reads to its end, so the whole array must be one
        /// message.
        /// </summary>
        public static ResponseSendHeroToCaveNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseSendHeroToCaveNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseSendHeroToCaveNetwork Deserialize(byte[] buffer, ResponseSendHeroToCaveNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        public static ResponseSendHeroToCaveNetwork Deserialize(Stream stream, ResponseSendHeroToCaveNetwork instance)
        {
            // The list must exist before case 18 adds to it; an existing list is kept, so reused
            // instances accumulate entries.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                // Fields 1 to 4 have single-byte keys, so the first byte alone selects the known
                // cases; anything else falls through to the generic key handling below.
                int keyByte = stream.ReadByte();
                // Running out of data is the normal end of a message for this overload.
                if(keyByte == -1)
                    break;
                switch(keyByte)
                {
                    // Key 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
                    case 10:
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    // Key 18 is field 2, length-delimited: (2 << 3) | 2.
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    // Key 24 is field 3 with wire type 0 (varint). Serialize writes negatives
                    // sign-extended to 64 bits, so -1 arrives as 0xFFFFFFFFFFFFFFFF and the cast
                    // back to int yields -1 again.
                    case 24:
                        instance.RemainingTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    // Key 32 is field 4, a varint read the same way as field 3.
                    case 32:
                        instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                // For an unrecognised key, ReadKey takes the byte already read plus any further
                // varint bytes of the key, which covers field numbers above 15 whose keys need
                // more than one byte.
                SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                // A field number of 0 is never valid in protocol buffers, so it signals a corrupt
                // stream or a misaligned read.
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                // Skipping by wire type lets messages that carry fields this class does not know
                // still decode.
                ProtocolParser.SkipKey(stream, key);
            }
            
            return instance;
        }

        public static ResponseSendHeroToCaveNetwork DeserializeLengthDelimited(Stream stream, ResponseSendHeroToCaveNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The prefix counts from the position just after it: a prefix of 5 read at position 0
            // takes one byte, so the body ends at 1 + 5 = 6. The stream must expose a readable
            // Position.
            long length = (long)ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                // Unlike the stream overload, end of data inside the declared length is an error.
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
                    case 24:
                        instance.RemainingTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                }
                
                SilentOrbit.ProtocolBuffers.Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                uint field = key.Field;
                if(field == 0)
                    throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                ProtocolParser.SkipKey(stream, key);
            }
            // A field that straddles the declared end leaves Position past it; this check stops
            // the next message from being read at the wrong offset.
            if(stream.Position != length)
                throw new ProtocolBufferException("Read past max limit");
            
            return instance;
        }

        public static ResponseSendHeroToCaveNetwork DeserializeLength(Stream stream, int length, ResponseSendHeroToCaveNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // Same bounded loop as DeserializeLengthDelimited, but the end comes from the caller's
            // length instead of a prefix.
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
                    case 24:
                        instance.RemainingTime = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.HeroId = (int)ProtocolParser.ReadUInt64(stream);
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

        public static void Serialize(Stream stream, ResponseSendHeroToCaveNetwork instance)
        {
            // Borrows a scratch MemoryStream from the shared pool; nested messages are written
            // there first because their length must precede their bytes.
            var msField = ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clears whatever an earlier field left in the scratch stream.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                uint msField_length = (uint)msField.Length;
                ProtocolParser.WriteUInt32(stream, msField_length);
                // GetBuffer returns the whole backing array, which can be longer than the data, so
                // only msField_length bytes are copied.
                stream.Write(msField.GetBuffer(), 0, (int)msField_length);
            }
            if(instance.EntityUpdates != null)
            {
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
            // Unlike the message fields, both integers are written unconditionally.
            stream.WriteByte(24);
            // A negative int is sign-extended, so it takes ten bytes on the wire.
            ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingTime);
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
            // Returns the scratch stream to the pool for the next Serialize call.
            ProtocolParser.Stack.Push(msField);
        }

        public static byte[] SerializeToBytes(ResponseSendHeroToCaveNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies just the written bytes.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, ResponseSendHeroToCaveNetwork instance)
        {
            // Serializing to an array first gives the byte count needed for the prefix.
            byte[] data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
