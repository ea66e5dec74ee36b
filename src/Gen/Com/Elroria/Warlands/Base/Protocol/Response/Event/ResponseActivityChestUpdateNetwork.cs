/*
 * Converts a response message between objects and Protocol Buffers bytes using the SilentOrbit
 * parser helpers. The message holds a nested status-code message (field 1), a repeated list of
 * entity-update messages (field 2) and two varint integers (fields 3 and 4). Every public
 * deserialize entry point creates or takes an instance and leads into one of three loops, which
 * differ only in how they find the end: end of stream, a varint length prefix, or a length given
 * by the caller. Serialize writes each nested message into a scratch MemoryStream taken from
 * ProtocolParser.Stack and returned to it, so the message's byte length can be written before its
 * bytes.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event
{
    /// <summary>
    /// Implementing IProtoBuf lets callers decode into an existing object through ToObject and
    /// encode through ToBytes without naming the concrete type.
    /// </summary>
    [global::System.Serializable]
    public class ResponseActivityChestUpdateNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Every property keeps its default here, so EntityUpdates starts null; the deserialize
        /// loops create the list before reading and Serialize skips a null list, so neither path
        /// needs it set at construction.
        /// </summary>
        public ResponseActivityChestUpdateNetwork()
        {
        }

        /// <summary>
        /// Field 1, a length-delimited nested message; null means absent, and Serialize then writes
        /// no bytes for it.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        /// <summary>
        /// Field 2, repeated: each element is written as its own key 18 plus a length-prefixed
        /// body, and decoding appends one element per occurrence in arrival order.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        /// <summary>
        /// Field 3, a varint that Serialize always emits, even at 0.
        /// </summary>
        public int ActivityChestXmlId { get; set; }
        /// <summary>
        /// Field 4, handled like field 3; a negative value goes through a ulong cast, so -1 is
        /// written as a ten-byte varint and the int cast on reading gives back -1.
        /// </summary>
        public int ActivityChestRemainingTime { get; set; }

        /// <summary>
        /// Decodes the whole buffer into this object and returns it; lists are appended to, not
        /// cleared, so an object that already holds entity updates keeps the old entries ahead of
        /// the new ones.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Reads until the stream ends, so the stream must contain nothing after this message;
        /// DeserializeLengthDelimited is the form for a message followed by more data.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork Deserialize(global::System.IO.Stream stream)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Expects a varint byte count before the message body, which is the layout
        /// SerializeLengthDelimited writes.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Takes the body size from the caller instead of reading a prefix; reading stops exactly
        /// length bytes past the current Position.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// Wrapping the array in a MemoryStream makes the end of the array the end of the message;
        /// the stream is disposed once decoding finishes.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork Deserialize(byte[] buffer)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork();
            using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Fills a supplied object instead of a new one, which is how ToObject decodes into the
        /// current instance.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance)
        {
            using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Each single-byte key is the field number shifted left three bits plus a wire type: 10 =
        /// 1&lt;&lt;3|2 (field 1, length-delimited), 18 = field 2 length-delimited, 24 =
        /// 3&lt;&lt;3|0 and 32 = 4&lt;&lt;3|0 (both varints).
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance)
        {
            // Creating the list up front lets case 18 call Add with no null check; an existing
            // list is kept and added to.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                // With no length to stop at, end of input is the normal finish; an empty stream
                // yields an object whose only change is an empty EntityUpdates list.
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    
                    case 10:
                        // A repeated field 1 is merged into the existing status object instead of
                        // replacing it, as Protocol Buffers does for embedded messages.
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // The varint is read as 64 bits and cast to int, keeping the low 32 bits;
                        // a later key 24 overwrites an earlier one.
                        instance.ActivityChestXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ActivityChestRemainingTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    
                    default:
                        // Any other byte is either a known field with an unexpected wire type (for
                        // example 8, field 1 as a varint) or an unknown field; ReadKey completes
                        // the key, including multi-byte keys for field numbers 16 and up, and
                        // SkipKey consumes its payload so the next read starts on a key.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 never occurs in valid Protocol Buffers data, so it means
                        // the bytes are corrupt or the read lost its place.
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The prefix counts the body bytes after itself, so adding Position gives the absolute
            // end: a prefix of 5 read from position 0 leaves Position at 1, so limit is 6. The
            // stream must report Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Stopping exactly on limit ends the message; being past it means a nested field
                // used more bytes than the prefix allowed, and that is raised as an error instead
                // of carrying on into whatever follows.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                int keyByte = stream.ReadByte();
                // Unlike the unbounded loop, running out of input before limit is an error,
                // because the prefix promised more bytes.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.ActivityChestXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ActivityChestRemainingTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The same bounds check as the prefixed loop, with the end taken from length; a length
            // of 0 returns at once with nothing read.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.ActivityChestXmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.ActivityChestRemainingTime = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        public byte[] ToBytes() { return SerializeToBytes(this); }

        public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance)
        {
            // Nested messages are built in this borrowed scratch stream first because their byte
            // length must be written ahead of them; the stream is pushed back onto
            // ProtocolParser.Stack at the end.
            global::System.IO.MemoryStream ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clearing the scratch stream before each nested message keeps earlier content out
                // of this message's length and bytes.
                ms.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                uint len = (uint)ms.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, len);
                // GetBuffer exposes the whole internal array, which can be longer than the data,
                // so only len bytes are copied.
                stream.Write(ms.GetBuffer(), 0, (int)len);
            }
            if (instance.EntityUpdates != null)
            {
                // Each entity update becomes its own key-18 record; a null or empty list writes
                // nothing, and decoding such output produces an empty list.
                foreach (global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates)
                {
                    
                    stream.WriteByte(18);
                    ms.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, i);
                    uint len = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, len);
                    stream.Write(ms.GetBuffer(), 0, (int)len);
                }
            }
            // Fields 3 and 4 have no presence check, so with both at 0 this adds the four bytes
            // 24, 0, 32, 0; an ActivityChestXmlId of 300 is written as 24, 172, 2.
            stream.WriteByte(24);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityChestXmlId);
            stream.WriteByte(32);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ActivityChestRemainingTime);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance)
        {
            // ToArray copies exactly the written bytes, unlike GetBuffer, so the returned array
            // has no trailing slack.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Encodes the whole message first so its size is known, then writes that size as a varint
        /// ahead of the bytes, the layout DeserializeLengthDelimited reads.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event.ResponseActivityChestUpdateNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
    
}
