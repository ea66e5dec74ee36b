/*
 * Holds a status message, a list of entity-update messages and two integer ids, and converts them
 * to and from the protocol buffers wire format. Every read path ends in one of three loops that
 * differ only in where the message stops: at end of stream, at a varint length prefix, or at a
 * length the caller supplies. Each loop dispatches on a one-byte key, merges or appends nested
 * messages, and skips fields it does not know. Writing goes through Serialize, which borrows a
 * scratch stream from ProtocolParser.Stack to measure each nested message before writing its
 * length prefix, then returns the scratch stream.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
    [global::System.Serializable]
    public class ResponseMoveToLocalInventoryNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseMoveToLocalInventoryNetwork() {}
        
        /// <summary>
        /// Stays null unless set or read. Serialize leaves out field 1 entirely while it is null. A
        /// reader that meets field 1 again merges into this same object instead of replacing it.
        /// </summary>
        private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }
        /// <summary>
        /// Starts null, but every deserialize path creates an empty list first, so after any read
        /// it is non-null even if the message had no field 2. Serialize writes nothing for a null
        /// or empty list.
        /// </summary>
        private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
        public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
        {
            get { return _EntityUpdates; }
            set { _EntityUpdates = value; }
        }
  
        /// <summary>
        /// Field 3 on the wire. Serialize always writes it, even when 0, as a varint of the value
        /// widened to ulong. A negative id such as -1 is sign-extended to 0xFFFFFFFFFFFFFFFF and
        /// takes ten bytes, and the (int) cast on read gives back -1.
        /// </summary>
        private int _BuildingId;
        public int BuildingId
        {
            get { return _BuildingId; }
            set { _BuildingId = value; }
        }
        /// <summary>
        /// Field 4, written and read the same way as BuildingId, including when it is 0.
        /// </summary>
        private int _AreaId;
        public int AreaId
        {
            get { return _AreaId; }
            set { _AreaId = value; }
        }
    
        /// <summary>
        /// Reads into this instance rather than a new one, so decoded updates are appended to any
        /// already in EntityUpdates and an existing StatusCode is merged into; returns this.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)  
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Reads fields until the stream reports its end, so the stream must hold exactly this one
        /// message and nothing after it.
        /// </summary>
        public static ResponseMoveToLocalInventoryNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new ResponseMoveToLocalInventoryNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count before the body, the layout SerializeLengthDelimited writes.
        /// </summary>
        public static ResponseMoveToLocalInventoryNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            ResponseMoveToLocalInventoryNetwork instance = new ResponseMoveToLocalInventoryNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller gives the body's byte count; no prefix is read from the stream.
        /// </summary>
        public static ResponseMoveToLocalInventoryNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            ResponseMoveToLocalInventoryNetwork instance = new ResponseMoveToLocalInventoryNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        
        /// <summary>
        /// The whole array is taken as one message.
        /// </summary>
        public static ResponseMoveToLocalInventoryNetwork Deserialize(byte[] buffer)
        {
            ResponseMoveToLocalInventoryNetwork instance = new ResponseMoveToLocalInventoryNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseMoveToLocalInventoryNetwork Deserialize(byte[] buffer, ResponseMoveToLocalInventoryNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Case labels are whole protobuf keys, the field number shifted left three bits plus the
        /// wire type: 10 is field 1 length-delimited, 18 field 2 length-delimited, 24 field 3
        /// varint, 32 field 4 varint. A known field arriving with another wire type, or any key
        /// longer than one byte, goes to default and is skipped.
        /// </summary>
        public static ResponseMoveToLocalInventoryNetwork Deserialize(global::System.IO.Stream stream, ResponseMoveToLocalInventoryNetwork instance)
        {
            // Created up front so case 18 can append without a null check.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int key = stream.ReadByte();
                // In this variant the end of the stream is the normal end of the message; the
                // length-bounded variants throw here instead.
                if (key == -1)
                    break;
                switch (key)
                {
                    
                    case 10:
                        // A second field 1 is merged into the existing status object, following
                        // the protobuf rule that later copies of a singular message field merge
                        // into earlier ones.
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        // Each key 18 adds one element, so the list keeps the order the entries
                        // had on the wire.
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // The varint is read as 64 bits and cast to int, which keeps only the low
                        // 32 bits of a larger value.
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    
                    default:
                        // ReadKey starts from the byte already consumed and reads any further
                        // varint bytes to get the field number and wire type; SkipKey then
                        // discards that field's payload so unknown fields do not stop the parse.
                        SilentOrbit.ProtocolBuffers.Key k = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = k.Field;
                        // Field number 0 is never valid in protobuf, so this means the input is
                        // corrupt or the reader has lost alignment.
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, k);
                        continue;
                }
            }

            

            
            return instance;
        }
        
        /// <summary>
        /// Same field handling as Deserialize, but bounded by a varint length prefix; the stream
        /// must report Position.
        /// </summary>
        public static ResponseMoveToLocalInventoryNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseMoveToLocalInventoryNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            // Turns the relative length into an absolute end; a prefix of 5 read when Position
            // reaches 11 gives an end of 16.
            length += stream.Position;
            while (stream.Position < length)
            {
                int key = stream.ReadByte();
                // End of stream before the limit means the body is shorter than its prefix
                // claimed.
                if(key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key) {
                    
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
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;

                    default:
                        SilentOrbit.ProtocolBuffers.Key k = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = k.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, k);
                        continue;
                }
            }

            // A field whose payload crossed the limit leaves Position past it; this is reported
            // rather than letting an outer reader resume in the middle of a field.
            if (stream.Position != length)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }
        
        public static ResponseMoveToLocalInventoryNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseMoveToLocalInventoryNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // Same bound as DeserializeLengthDelimited, but taken from the caller's length instead
            // of a prefix.
            long max = stream.Position + length;
            while (stream.Position < max)
            {
                int key = stream.ReadByte();
                if(key == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (key) {
                    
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
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 32:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;

                    default:
                        SilentOrbit.ProtocolBuffers.Key k = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = k.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, k);
                        continue;
                }
            }

            if (stream.Position != max)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }
        

        /// <summary>
        /// Returns a new array holding the message without a length prefix.
        /// </summary>
        public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
        
        public static void Serialize(global::System.IO.Stream stream, ResponseMoveToLocalInventoryNetwork instance)
        {
            // Borrows a scratch stream from the shared parser stack; it is reused for each nested
            // message below and pushed back at the end.
            var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            if (instance.StatusCode != null)
            {
                stream.WriteByte(0xa);
                // Clears the previous nested message so its bytes are not carried into this one.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                // The nested message is written to scratch first because its length goes before
                // its bytes on the wire; a 7-byte status gives 0x0A, 0x07, then the 7 bytes.
                uint msFieldLen = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msFieldLen);
                // GetBuffer can return a larger backing array than the data, so only msFieldLen
                // bytes are copied.
                stream.Write(msField.GetBuffer(), 0, (int)msFieldLen);
            }
            
            if (instance.EntityUpdates != null)
            {
                foreach (var elem in instance.EntityUpdates)
                {
                    // Each element gets its own key and length prefix, which is how readers count
                    // list entries.
                    stream.WriteByte(0x12);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, elem);
                    uint msFieldLen = (uint)msField.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msFieldLen);
                    stream.Write(msField.GetBuffer(), 0, (int)msFieldLen);
                }
            }
            // Keys for fields 3 and 4 as varints. Unlike the message fields, both ids are written
            // even when 0.
            stream.WriteByte(0x18);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildingId);
            stream.WriteByte(0x20);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            // Returns the scratch stream so later Serialize calls can borrow it.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        
        public static byte[] SerializeToBytes(ResponseMoveToLocalInventoryNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// The body is built as an array first because its length must be known before the prefix
        /// is written; DeserializeLengthDelimited reads this layout back.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseMoveToLocalInventoryNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
    
}
