#pragma warning disable CS0612
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
    [global::System.Serializable]
    public class ResponseChangeAllianceNameNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseChangeAllianceNameNetwork() {
            
        }
        
        /// <summary>
        /// Null means field 1 is left out when writing. When reading, a second occurrence of field
        /// 1 is merged into the existing object rather than replacing it.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        
        /// <summary>
        /// Each field-2 entry read is appended here. Every deserializer creates the list when it is
        /// null, so after any read it is non-null, possibly empty.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        
        /// <summary>
        /// Unlike the other members, this is written even when zero, so field 3 is always present
        /// in serialized output.
        /// </summary>
        public int AllianceId { get; set; }
        
        /// <summary>
        /// Null leaves field 4 out. An empty string is still written, as a tag followed by a zero
        /// length.
        /// </summary>
        public string NewName { get; set; }
        
        /// <summary>
        /// Fills this instance instead of a fresh one, so members not present in the buffer keep
        /// their current values and EntityUpdates keeps its earlier entries with the new ones
        /// appended.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
            return Deserialize(buffer, this);
        }
        /// <summary>
        /// Reads until the stream reports its end, so the stream must hold nothing after this
        /// message; an embedded message needs DeserializeLengthDelimited.
        /// </summary>
        public static ResponseChangeAllianceNameNetwork Deserialize(global::System.IO.Stream stream) {
            ResponseChangeAllianceNameNetwork instance = new ResponseChangeAllianceNameNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count in front of the message and stops exactly there, leaving the
        /// stream positioned at whatever follows.
        /// </summary>
        public static ResponseChangeAllianceNameNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
            ResponseChangeAllianceNameNetwork instance = new ResponseChangeAllianceNameNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Like DeserializeLengthDelimited but the byte count comes from the caller, with no prefix
        /// read from the stream.
        /// </summary>
        public static ResponseChangeAllianceNameNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
            ResponseChangeAllianceNameNetwork instance = new ResponseChangeAllianceNameNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static ResponseChangeAllianceNameNetwork Deserialize(byte[] buffer) {
            ResponseChangeAllianceNameNetwork instance = new ResponseChangeAllianceNameNetwork();
            // The wrapping MemoryStream is disposed after the read; the caller's array is not
            // modified.
            using (var ms = new global::System.IO.MemoryStream(buffer)) {
                Deserialize(ms, instance);
            }
            return instance;
        }

        
        public static ResponseChangeAllianceNameNetwork Deserialize(byte[] buffer, ResponseChangeAllianceNameNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
            {
                Deserialize(ms, instance);
            }
            return instance;
        }

        /// <summary>
        /// Each byte read starts a field key, (field number &lt;&lt; 3) | wire type, and four
        /// values fit in one byte for the known fields: 10 = 1&lt;&lt;3|2, 18 = 2&lt;&lt;3|2 and 34
        /// = 4&lt;&lt;3|2 are length-delimited, 24 = 3&lt;&lt;3|0 is a varint. The loop ends only
        /// when ReadByte returns -1, so a truncated final field is left to the reader it was handed
        /// to.
        /// </summary>
        public static ResponseChangeAllianceNameNetwork Deserialize(global::System.IO.Stream stream, ResponseChangeAllianceNameNetwork instance)
        {
            // Creating the list before the loop lets case 18 call Add unconditionally.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

            while (true) {
                int b = stream.ReadByte();
                if (b == -1) {
                    break;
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
                    case 24: {
                        // The id travels as a 64-bit varint and is truncated to int. A negative id
                        // was sign-extended when written, so -1 arrives as 0xFFFFFFFFFFFFFFFF and
                        // casts back to -1.
                        instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 34: {
                        instance.NewName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
                        continue;
                    }
                    default: {
                        // Any other byte is the first byte of a key that ReadKey may extend over
                        // more bytes, as for field numbers above 15. A known field with an
                        // unexpected wire type, such as field 3 sent as 26 = 3<<3|2, also arrives
                        // here and is skipped instead of being read.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)b, stream);
                        uint field = key.Field;
                        // Zero is not a legal field number, so this means the stream is misaligned
                        // or corrupt.
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        // Unknown fields are skipped according to their wire type, so newer
                        // senders can add fields without breaking this reader.
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }
        
        public static ResponseChangeAllianceNameNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeAllianceNameNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

            // limit is the absolute stream position where this message ends, so the stream must
            // support Position; for example, a prefix of 5 read with Position at 3 gives a limit
            // of 8.
            long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (true) {
                // Landing exactly on limit ends the message. Being past it means a field's data
                // crossed the prefixed boundary, which is reported instead of silently eating
                // bytes that belong to whatever follows.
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
                // Here end of stream before limit is an error, since the prefix promised more
                // bytes.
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
                    case 24: {
                        instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 34: {
                        instance.NewName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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
        
        public static ResponseChangeAllianceNameNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseChangeAllianceNameNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();

            // A length of 0 ends the loop at once, returning the instance with only the list
            // initialized.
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
                    case 24: {
                        instance.AllianceId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 34: {
                        instance.NewName = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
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
        /// Produces the bare message without a length prefix; use SerializeLengthDelimited when
        /// embedding it in a larger stream.
        /// </summary>
        public byte[] ToBytes() {
            return SerializeToBytes(this);
        }
        public static void Serialize(global::System.IO.Stream stream, ResponseChangeAllianceNameNetwork instance)
        {
            // A MemoryStream is borrowed from the parser's pool so each embedded message can be
            // written there first and its length known before the prefix goes out. The stream is
            // pushed back at the end.
            var ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null) {
                stream.WriteByte(10);
                // Clears bytes left by an earlier user of the pooled stream.
                ms.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                uint __length = (uint)ms.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, __length);
                // GetBuffer exposes the backing array, which can be longer than the content, so
                // only __length bytes are copied out.
                stream.Write(ms.GetBuffer(), 0, (int)__length);
            }
            if(instance.EntityUpdates != null) {
                foreach(var instance_EntityUpdates_element in instance.EntityUpdates) {
                    stream.WriteByte(18);
                    // The same pooled stream is reused for each element, so it is emptied before
                    // every one.
                    ms.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, instance_EntityUpdates_element);
                    uint __length = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, __length);
                    stream.Write(ms.GetBuffer(), 0, (int)__length);
                }
            }
            stream.WriteByte(24);
            // Casting through ulong sign-extends a negative id to a ten-byte varint, the form the
            // reader's (int) cast expects.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
            if(instance.NewName != null) {
                stream.WriteByte(34);
                // WriteBytes writes a varint length and then the bytes, so "Ab" becomes 34, 2,
                // 0x41, 0x62.
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.NewName));
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        
        public static byte[] SerializeToBytes(ResponseChangeAllianceNameNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream()) {
                Serialize(ms, instance);
                // ToArray copies only the bytes written, unlike GetBuffer.
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseChangeAllianceNameNetwork instance)
        {
            // The message is fully encoded first because its byte count has to be written before
            // its content.
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}

#pragma warning restore CS0612
