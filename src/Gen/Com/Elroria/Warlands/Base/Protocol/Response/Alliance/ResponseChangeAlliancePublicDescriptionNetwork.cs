/*
 * Converts the reply to an alliance public-description change to and from protocol-buffers bytes.
 * The reply has three fields: a status object, a list of entity updates and the description text.
 * The readers share one tag switch and stop at end of stream, at a varint-prefixed boundary, or at
 * a length given by the caller. The writer emits fields in number order and leaves out null
 * members, so an instance with nothing set encodes to zero bytes and decodes back to a null
 * status, an empty list and a null description.
 */
#pragma warning disable CS0612
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
    [global::System.Serializable]
    public class ResponseChangeAlliancePublicDescriptionNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseChangeAlliancePublicDescriptionNetwork() {
            
        }
        
        /// <summary>
        /// When null, no field-1 bytes are written. On read, repeated field-1 data is merged into
        /// one object.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        
        /// <summary>
        /// Always non-null after any deserializer runs. Every field-2 entry adds one element, and
        /// existing elements are kept.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        
        /// <summary>
        /// Null omits field 3; text is carried as length-prefixed UTF-8.
        /// </summary>
        public string Description { get; set; }
        
        /// <summary>
        /// Decodes into this object, so a reused instance accumulates entity updates across calls
        /// and keeps a description that the new buffer does not carry.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
            return Deserialize(buffer, this);
        }
        /// <summary>
        /// Consumes the stream to its end; data after the message would be parsed as further
        /// fields.
        /// </summary>
        public static ResponseChangeAlliancePublicDescriptionNetwork Deserialize(global::System.IO.Stream stream) {
            ResponseChangeAlliancePublicDescriptionNetwork instance = new ResponseChangeAlliancePublicDescriptionNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a varint length first and reads no further than it.
        /// </summary>
        public static ResponseChangeAlliancePublicDescriptionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
            ResponseChangeAlliancePublicDescriptionNetwork instance = new ResponseChangeAlliancePublicDescriptionNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller gives the byte count; nothing is read to find it.
        /// </summary>
        public static ResponseChangeAlliancePublicDescriptionNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
            ResponseChangeAlliancePublicDescriptionNetwork instance = new ResponseChangeAlliancePublicDescriptionNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static ResponseChangeAlliancePublicDescriptionNetwork Deserialize(byte[] buffer) {
            ResponseChangeAlliancePublicDescriptionNetwork instance = new ResponseChangeAlliancePublicDescriptionNetwork();
            // The array is read through a temporary MemoryStream that is disposed afterwards.
            using (var ms = new global::System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }

        
        public static ResponseChangeAlliancePublicDescriptionNetwork Deserialize(byte[] buffer, ResponseChangeAlliancePublicDescriptionNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }
            return instance;
        }

        /// <summary>
        /// The known keys are 10 and 18 (fields 1 and 2, length-delimited) and 26 = 3&lt;&lt;3|2
        /// (field 3, length-delimited). Running out of bytes simply ends the message, so the stream
        /// should hold this message alone.
        /// </summary>
        public static ResponseChangeAlliancePublicDescriptionNetwork Deserialize(global::System.IO.Stream stream, ResponseChangeAlliancePublicDescriptionNetwork instance)
        {
            // The list exists before any case 18 tries to add to it.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

            while (true) {
                int b = stream.ReadByte();
                if (b == -1) {
                    break;
                }
                
                switch (b) {
                    case 10: {
                        // Merging into an existing status object follows protocol-buffers rules
                        // for repeated embedded messages.
                        if(instance.StatusCode == null) {
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                    }
                    case 18: {
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 26: {
                        instance.Description = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }
                    default: {
                        // Bytes that are not one of the three known keys are decoded as a full
                        // key, which can be longer than one byte. Its field number is checked, and
                        // the whole field is skipped.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        uint field = key.Field;
                        // Field number 0 never appears in valid data, so reading it means the
                        // position has drifted.
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }
        
        public static ResponseChangeAlliancePublicDescriptionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeAlliancePublicDescriptionNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

            // The varint prefix sets an end position, limit; the stream must be seekable for
            // Position to be read.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (true) {
                // Stopping exactly at limit is normal. Overshooting means a nested read went
                // beyond the declared size and is treated as malformed input.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    else
                    {
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                    }
                }
                int b = stream.ReadByte();
                // Running out of data before limit contradicts the prefix, so it is an error here,
                // not a normal end.
                if (b == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                
                switch (b) {
                    case 10: {
                        if(instance.StatusCode == null) {
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                    }
                    case 18: {
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 26: {
                        instance.Description = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }
                    default: {
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }
        
        public static ResponseChangeAlliancePublicDescriptionNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseChangeAlliancePublicDescriptionNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

            // The loop is the same as DeserializeLengthDelimited's, with the boundary taken from
            // the caller's length. For example, length 0 returns immediately.
            long limit = stream.Position + length;
            while (true) {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                    {
                        break;
                    }
                    else
                    {
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                    }
                }
                int b = stream.ReadByte();
                if (b == -1) {
                    throw new global::System.IO.EndOfStreamException();
                }
                
                switch (b) {
                    case 10: {
                        if(instance.StatusCode == null) {
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        } else {
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        }
                        continue;
                    }
                    case 18: {
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    }
                    case 26: {
                        instance.Description = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }
                    default: {
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }
        /// <summary>
        /// The result has no length prefix in front of it.
        /// </summary>
        public byte[] ToBytes() {
            return SerializeToBytes(this);
        }
        public static void Serialize(global::System.IO.Stream stream, ResponseChangeAlliancePublicDescriptionNetwork instance)
        {
            // A pooled buffer holds each nested message while its size is measured, because the
            // varint size must precede the bytes. The buffer goes back to the pool at the end.
            var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null) {
                stream.WriteByte(10);
                // Discards whatever an earlier user of the pooled buffer left in it.
                ms.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                uint __length = (uint)ms.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, __length);
                // Only __length bytes are taken, since the backing array from GetBuffer may have
                // spare capacity.
                stream.Write(ms.GetBuffer(), 0, (int)__length);
            }
            if(instance.EntityUpdates != null) {
                foreach(var instance_EntityUpdates_element in instance.EntityUpdates) {
                    stream.WriteByte(18);
                    // Each list element reuses the same buffer, reset first, so the bytes of one
                    // element never carry into the next.
                    ms.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, instance_EntityUpdates_element);
                    uint __length = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, __length);
                    stream.Write(ms.GetBuffer(), 0, (int)__length);
                }
            }
            if(instance.Description != null) {
                stream.WriteByte(26);
                // The description is written as a varint byte count followed by its UTF-8 bytes. A
                // two-character ASCII text gives 26, 2 and then its two bytes.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Description));
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        
        public static byte[] SerializeToBytes(ResponseChangeAlliancePublicDescriptionNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream()) {
                Serialize(ms, instance);
                // ToArray returns a copy trimmed to the written length.
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeAlliancePublicDescriptionNetwork instance)
        {
            // The message must be encoded before its length is known, and that length is written
            // ahead of the data.
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}

#pragma warning restore CS0612
