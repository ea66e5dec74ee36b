/*
 * Carries a status, a list of entity updates and a description string, and converts them to and
 * from the protocol buffers wire format through the SilentOrbit.ProtocolBuffers parser. Every read
 * path ends in one of three loops that differ only in where the message stops: Deserialize reads
 * until the stream ends, DeserializeLengthDelimited first reads a varint byte count, and
 * DeserializeLength takes the count from the caller. Each loop puts field 1 into StatusCode, field
 * 2 into EntityUpdates and field 3 into Description, and skips any other field. Writing goes
 * through Serialize, which ToBytes, SerializeToBytes and SerializeLengthDelimited wrap.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
    /// <summary>
    /// StatusCode and each EntityUpdates item travel as length-delimited sub-messages, and
    /// Description as a UTF-8 string. Reading into an existing instance merges into it rather than
    /// replacing it.
    /// </summary>
    [global::System.Serializable]
    public class ResponseChangeAllianceInternDescriptionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseChangeAllianceInternDescriptionNetwork()
        {
        }
        
        /// <summary>
        /// Field 1. It stays null when the input lacks it, and Serialize writes nothing for it
        /// while it is null.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        
        /// <summary>
        /// Field 2, repeated. Every Deserialize overload creates it when null, so it is never null
        /// after a read. An empty list is written as no bytes at all, so both null and empty read
        /// back as empty.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        
        /// <summary>
        /// Field 3. Null means absent and is not written. An empty string is written as key 26
        /// followed by length 0, and it reads back as empty.
        /// </summary>
        public string Description { get; set; }
    
        /// <summary>
        /// Reads the buffer into this same object, not a fresh one. An existing StatusCode is
        /// merged into, and decoded updates are added after any already in the list.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ResponseChangeAllianceInternDescriptionNetwork.Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Treats everything from the current position to the end of the stream as one message. Use
        /// DeserializeLengthDelimited when more data follows in the same stream.
        /// </summary>
        public static ResponseChangeAllianceInternDescriptionNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new ResponseChangeAllianceInternDescriptionNetwork();
            ResponseChangeAllianceInternDescriptionNetwork.Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the message, as written by SerializeLengthDelimited.
        /// </summary>
        public static ResponseChangeAllianceInternDescriptionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new ResponseChangeAllianceInternDescriptionNetwork();
            ResponseChangeAllianceInternDescriptionNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the message size, for framings that store the length outside the
        /// message itself.
        /// </summary>
        public static ResponseChangeAllianceInternDescriptionNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new ResponseChangeAllianceInternDescriptionNetwork();
            ResponseChangeAllianceInternDescriptionNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Wraps the buffer in a MemoryStream and reads all of it as one message into a new
        /// instance.
        /// </summary>
        public static ResponseChangeAllianceInternDescriptionNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseChangeAllianceInternDescriptionNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                ResponseChangeAllianceInternDescriptionNetwork.Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Same as the overload above, but merges into the given instance; ToObject relies on this.
        /// </summary>
        public static ResponseChangeAllianceInternDescriptionNetwork Deserialize(byte[] buffer, ResponseChangeAllianceInternDescriptionNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                ResponseChangeAllianceInternDescriptionNetwork.Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// The loop ends only when ReadByte returns -1. Any bytes after this message in the same
        /// stream would therefore be read as more fields.
        /// </summary>
        public static ResponseChangeAllianceInternDescriptionNetwork Deserialize(global::System.IO.Stream stream, ResponseChangeAllianceInternDescriptionNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                // Keys are matched as single bytes first, where key = (field number << 3) | wire
                // type. So 10 is field 1 with wire type 2 (length-delimited), 18 is field 2, and
                // 26 is field 3.
                int key = stream.ReadByte();
                switch(key)
                {
                    case -1: 
                        return instance;
                    case 10:
                        // A second occurrence of field 1 is merged into the existing StatusCode
                        // instead of replacing it, which is the protocol buffers merge rule for
                        // sub-messages.
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        // Each occurrence appends one update, keeping wire order.
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        // A repeated field 3 overwrites the earlier value, so the last one wins.
                        instance.Description = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    default:
                        // Any other byte starts a multi-byte or unknown key. ReadKey decodes the
                        // full varint key from it, and SkipKey discards that field's value
                        // according to its wire type, so extra fields do not stop the read.
                        var keyv = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        var field = keyv.Field;
                        // Field number 0 never occurs in a valid message, so it signals a corrupt
                        // or misaligned stream.
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyv);
                        continue;
                }
            }
        }
        
        public static ResponseChangeAllianceInternDescriptionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeAllianceInternDescriptionNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The prefix is made absolute: with prefix 5 read at position 0, the one-byte varint
            // leaves Position at 1, so limit becomes 6. The stream must report Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(stream.Position < limit)
            {
                int key = stream.ReadByte();
                // Inside a declared length, running out of data is an error, not the normal end it
                // is in Deserialize.
                if(key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch(key)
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
                    case 26:
                        instance.Description = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    default:
                        var keyv = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        var field = keyv.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyv);
                        continue;
                }
            }
            
            // The bound is checked only between fields. A field whose value runs past the limit
            // leaves Position beyond it, and that case is caught here.
            if(stream.Position != limit)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static ResponseChangeAllianceInternDescriptionNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseChangeAllianceInternDescriptionNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The caller's length replaces the varint prefix; the rest mirrors
            // DeserializeLengthDelimited.
            long limit = stream.Position + length;
            while(stream.Position < limit)
            {
                int key = stream.ReadByte();
                if(key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch(key)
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
                    case 26:
                        instance.Description = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    default:
                        var keyv = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        var field = keyv.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyv);
                        continue;
                }
            }
            
            if(stream.Position != limit)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        /// <summary>
        /// Returns the same bytes as SerializeToBytes, with no length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return ResponseChangeAllianceInternDescriptionNetwork.SerializeToBytes(this);
        }
        
        public static void Serialize(global::System.IO.Stream stream, ResponseChangeAllianceInternDescriptionNetwork instance)
        {
            // A nested message's byte length must be written before its bytes. Each one is
            // therefore first serialized into a scratch MemoryStream taken from the shared
            // ProtocolParser.Stack, which is pushed back at the end.
            var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clears what the scratch stream held from earlier use, so only this sub-message's
                // bytes are measured and copied.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                var length = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                // Copies the buffered sub-message after its length prefix.
                msField.WriteTo(stream);
            }
            if(instance.EntityUpdates != null)
            {
                // Each element gets its own key 18 and length prefix, and the same scratch stream
                // is reset and reused for every element.
                foreach(var element in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, element);
                    var length = (uint)msField.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    msField.WriteTo(stream);
                }
            }
            if(instance.Description != null)
            {
                stream.WriteByte(26);
                // The string goes out as a byte count and then UTF-8 bytes. The count is in bytes,
                // not characters, so "aé" is written with a count of 3.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Description));
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseChangeAllianceInternDescriptionNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                ResponseChangeAllianceInternDescriptionNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    
        /// <summary>
        /// Serializes the whole message to an array first, because the varint length must come
        /// before the data. This is the form DeserializeLengthDelimited reads.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeAllianceInternDescriptionNetwork instance)
        {
            var data = ResponseChangeAllianceInternDescriptionNetwork.SerializeToBytes(instance);
            var length = (uint)data.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}
