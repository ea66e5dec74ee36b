/*
 * Reads and writes a logout response as a protocol buffer message with three fields: a status code
 * (field 1), a repeated list of entity updates (field 2) and a logout reason (field 3). All three
 * are nested messages written length-prefixed. Each deserialize overload ends in one of three
 * parsing loops. The loops differ only in where the message ends: at the end of the stream, at a
 * varint length prefix read first, or at a length the caller passes. Serializing writes the fields
 * in ascending field order through a pooled scratch stream taken from and returned to
 * ProtocolParser.Stack, and SerializeLengthDelimited adds the length prefix that
 * DeserializeLengthDelimited expects.
 */
#pragma warning disable 1591

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player
{
    [global::System.Serializable]
    public class ResponseLogoutNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
    
        /// <summary>
        /// All properties start null; the Deserialize methods create the list lazily and Serialize
        /// skips any null property, so a freshly built instance serializes to zero bytes.
        /// </summary>
        public ResponseLogoutNetwork(){
        }
        
        /// <summary>
        /// Field 1; when null nothing is written for it, and a reader leaves it null.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    
        /// <summary>
        /// Field 2, repeated: every element is written as its own key-plus-length record, and a
        /// reader appends one element per record it meets.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork Reason { get; set; }
    
    
        /// <summary>
        /// Parses the buffer into this instance rather than a new one, so fields already set are
        /// merged with or added to, not cleared.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        public static ResponseLogoutNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new ResponseLogoutNetwork();
            Deserialize(stream, instance);
            return instance;
        }
    
        /// <summary>
        /// Expects a varint byte count before the message body, as written by
        /// SerializeLengthDelimited.
        /// </summary>
        public static ResponseLogoutNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            ResponseLogoutNetwork instance = new ResponseLogoutNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the byte count instead of it being read from the stream.
        /// </summary>
        public static ResponseLogoutNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            ResponseLogoutNetwork instance = new ResponseLogoutNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }        
        
        /// <summary>
        /// The whole buffer is taken as one message with no length prefix.
        /// </summary>
        public static ResponseLogoutNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseLogoutNetwork();
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseLogoutNetwork Deserialize(byte[] buffer, ResponseLogoutNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
    
        /// <summary>
        /// Reads keys until the stream reports end, because a top-level message has no terminator
        /// or length of its own; any bytes after the message in the stream would be parsed as more
        /// fields.
        /// </summary>
        public static ResponseLogoutNetwork Deserialize(System.IO.Stream stream, ResponseLogoutNetwork instance)
        {
            // The list is created only when missing, so a reused instance keeps its old elements
            // and the new ones are appended after them.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                // A key byte is the field number shifted left three bits ORed with the wire type,
                // so 10 = (1 << 3) | 2 means field 1, length-delimited; 18 and 26 are fields 2 and
                // 3 the same way.
                switch (keyByte)
                {
                    
                    case 10:
                        // A second field 1 record is merged into the existing status code instead
                        // of replacing it, which is the protocol buffer rule for repeated singular
                        // message fields.
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        // Each element is parsed as its own length-prefixed message and appended
                        // in stream order.
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        if(instance.Reason == null)
                            instance.Reason = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DeserializeLengthDelimited(stream, instance.Reason);
                        continue;
                
                    default:
                        // Any other key, including a known field encoded with an unexpected wire
                        // type or a key longer than one byte, is finished by ReadKey from the byte
                        // already read and its payload is skipped, so unknown fields do not break
                        // parsing.
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field number 0 is never valid in the format, so reaching it means the
                        // stream is misaligned.
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            
            
            return instance;
        }
        
    
        public static ResponseLogoutNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseLogoutNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // Example: with the stream at position 100 and a one-byte prefix of 5, Position is 101
            // after this read and limit becomes 106; this depends on the stream supporting
            // Position.
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            // Parsing stops once the position reaches the limit, so bytes after this message are
            // left for the caller.
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // Running out of data before the limit means the message was cut short, so unlike
                // the top-level loop this throws instead of stopping.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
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
                        if(instance.Reason == null)
                            instance.Reason = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DeserializeLengthDelimited(stream, instance.Reason);
                        continue;
                
                    default:
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            
            
            // The position passes the limit only when the last field's payload ran over the
            // declared length, which means the prefix and the content disagree.
            if (stream.Position != limit)
               throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        
    
        public static ResponseLogoutNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseLogoutNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // With a length of 0 the loop never runs and the instance comes back with only an
            // empty EntityUpdates list added.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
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
                        if(instance.Reason == null)
                            instance.Reason = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.DeserializeLengthDelimited(stream, instance.Reason);
                        continue;
                
                    default:
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            
            
            if (stream.Position != limit)
               throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        
        /// <summary>
        /// Same bytes as SerializeToBytes(this): the body with no length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        public static void Serialize(System.IO.Stream stream, ResponseLogoutNetwork instance)
        {
            // One scratch stream serves every nested field in turn; it is reset before each use
            // and pushed back at the end, so it must not be held after this method returns.
            var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                // The key goes out before the nested body is built, because the body's length has
                // to be known before it can be written after the key.
                stream.WriteByte(10);
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                var length = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                // GetBuffer returns the scratch stream's whole internal array, which can be larger
                // than what was written, so only length bytes are copied; for example a 3-byte
                // status code yields 10, 3 and then those 3 bytes, 5 bytes in all.
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            // A null list and an empty list both produce no bytes, so a reader cannot tell them
            // apart and always ends with an empty list.
            if(instance.EntityUpdates != null)
            {
                foreach(var entityUpdatesItem in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, entityUpdatesItem);
                    var length = (uint)msField.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            }
            // Field 3 follows the same key, length, body pattern as field 1.
            if(instance.Reason != null)
            {
                stream.WriteByte(26);
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataLogoutReasonNetwork.Serialize(msField, instance.Reason);
                var length = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseLogoutNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseLogoutNetwork instance)
        {
            // The body is built in full first because its byte count has to be written ahead of
            // it.
            byte[] buffer = ResponseLogoutNetwork.SerializeToBytes(instance);
            uint length = (uint)buffer.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(buffer, 0, buffer.Length);
        }
        
        
    }
}

#pragma warning restore 1591
