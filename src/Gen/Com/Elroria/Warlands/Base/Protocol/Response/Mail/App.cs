/*
 * Two response messages are converted to and from the protocol buffer wire format through the
 * SilentOrbit.ProtocolBuffers runtime. The first carries a status, entity updates and deleted mail
 * ids. The second carries a status, entity updates, an area id and a building view. In each class,
 * every byte-array and stream entry point leads into one of three read loops: one that reads to
 * end of stream, one bounded by a varint length prefix, and one bounded by a length the caller
 * passes in. Writing goes through Serialize, which borrows a scratch MemoryStream from
 * ProtocolParser.Stack to size each nested message before its length prefix and then hands it
 * back.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail
{
    /// <summary>
    /// Response with a status, a list of entity updates and the ids of deleted mails. Fields 1 and
    /// 2 are length-delimited messages, and field 3 is a varint written once per id.
    /// </summary>
    [global::System.Serializable]
    public class ResponseDeleteMailNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseDeleteMailNetwork()
        {
        }
        
        /// <summary>
        /// Field 1. It stays null when the input has no status, and in that case Serialize writes
        /// nothing for it.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

        /// <summary>
        /// Field 2. Every deserialize path creates an empty list when this is null, so after any
        /// read it is non-null, even if the input had no such field.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
        /// <summary>
        /// Field 3. Each id is sent as its own key 0x18 followed by a varint, not as a packed
        /// block.
        /// </summary>
        public global::System.Collections.Generic.List<int> DeletedMailIds { get; set; }
    
        /// <summary>
        /// Fills this same object rather than a new one, so calling it twice on one instance
        /// appends the second buffer's entity updates and ids to those from the first.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return ResponseDeleteMailNetwork.Deserialize(buffer, this); }
        
        /// <summary>
        /// Reads an unprefixed message that runs to the end of the stream, so any bytes after it in
        /// the stream are read as part of it.
        /// </summary>
        public static ResponseDeleteMailNetwork Deserialize(global::System.IO.Stream stream)
        {
            ResponseDeleteMailNetwork instance = new ResponseDeleteMailNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        /// <summary>
        /// Expects a varint byte count before the message and stops at that count, which lets
        /// several messages follow each other in one stream.
        /// </summary>
        public static ResponseDeleteMailNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            ResponseDeleteMailNetwork instance = new ResponseDeleteMailNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        /// <summary>
        /// For callers that already know the byte count, for example from their own framing.
        /// </summary>
        public static ResponseDeleteMailNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            ResponseDeleteMailNetwork instance = new ResponseDeleteMailNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// The buffer must hold exactly one message with no length prefix, because the loop reads
        /// until the MemoryStream is exhausted.
        /// </summary>
        public static ResponseDeleteMailNetwork Deserialize(byte[] buffer)
        {
            ResponseDeleteMailNetwork instance = new ResponseDeleteMailNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Reuses the given instance, so its existing list entries are kept and the new ones are
        /// added after them.
        /// </summary>
        public static ResponseDeleteMailNetwork Deserialize(byte[] buffer, ResponseDeleteMailNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Main unbounded read loop. Each key byte is the field number times eight plus the wire
        /// type: 10 is field 1 length-delimited, 18 is field 2 length-delimited, and 24 is field 3
        /// varint. Repeated fields append, and a repeated StatusCode merges into the existing
        /// object, as protocol buffers require for concatenated messages.
        /// </summary>
        public static ResponseDeleteMailNetwork Deserialize(global::System.IO.Stream stream, ResponseDeleteMailNetwork instance)
        {
            // Lists are created only when missing; entries already present are kept, not cleared.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if (instance.DeletedMailIds == null)
                instance.DeletedMailIds = new global::System.Collections.Generic.List<int>();
            while (true)
            {
                // All known keys of this message fit in one byte, so the switch works on the raw
                // byte before any full key decoding.
                int key = stream.ReadByte();
                switch (key)
                {
                    // End of stream is the normal end of an unprefixed message, so the method
                    // returns here instead of throwing.
                    case -1:
                        return instance;
                    case 10:
                        // A second StatusCode entry is merged into the object already read instead
                        // of replacing it.
                        if (instance.StatusCode == null)
                             instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                             global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        // Each length-delimited entry becomes one list element, in stream order.
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // The varint is read as 64 bits and cast to int, which keeps its low 32
                        // bits. Serialize widens a negative id to a ten-byte ulong varint, and
                        // this cast turns it back: for example, -1 is written as
                        // 0xFFFFFFFFFFFFFFFF and read back as -1.
                        instance.DeletedMailIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                    {
                        // Any other byte starts an unknown or multi-byte key. ReadKey finishes
                        // decoding it from this first byte, so fields numbered above 15 are also
                        // recognised as keys.
                        var key2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        switch (key2.Field)
                        {
                            // Field number 0 is never valid in protocol buffers, so it signals a
                            // stream that is misaligned or corrupt.
                            case 0:
                                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                      // Unknown fields are skipped according to their wire type,
                                      // so extra fields in the input do not stop the read.
                                      global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key2);
                            break;
                        }
                        }
                    // Leaves the switch only; the while loop continues with the next key.
                    break;
                }
            }
        }
        
        /// <summary>
        /// Same field handling as the unbounded loop, but the message ends at a byte limit taken
        /// from a leading varint instead of at end of stream. The stream must support reading
        /// Position, since both the limit and the loop test depend on it.
        /// </summary>
        public static ResponseDeleteMailNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseDeleteMailNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if (instance.DeletedMailIds == null)
                instance.DeletedMailIds = new global::System.Collections.Generic.List<int>();
            // Example: if reading the prefix byte 0x05 leaves Position at 11, the limit is 16 and
            // the loop consumes exactly five bytes of fields.
            long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    // Inside a bounded message, end of stream means the data is shorter than its
                    // prefix promised. Here that is an error, unlike in the unbounded loop.
                    case -1: throw new global::System.IO.EndOfStreamException();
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
                        instance.DeletedMailIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                    {
                        var key2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        switch (key2.Field)
                        {
                            case 0:
                                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                      global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key2);
                            break;
                        }
                        }
                    break;
                }
            }
		  // A field whose value crossed the limit leaves Position beyond it. The method reports
		  // that rather than return a message that swallowed bytes belonging to whatever follows.
		  if(stream.Position != limit)
		    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        /// <summary>
        /// Like DeserializeLengthDelimited, but the byte count comes from the caller and no prefix
        /// is read from the stream.
        /// </summary>
        public static ResponseDeleteMailNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseDeleteMailNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if (instance.DeletedMailIds == null)
                instance.DeletedMailIds = new global::System.Collections.Generic.List<int>();
            // With length 0 the loop never runs, and the instance comes back with only its lists
            // ensured.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    case -1: throw new global::System.IO.EndOfStreamException();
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
                        instance.DeletedMailIds.Add((int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream));
                        continue;
                    default:
                    {
                        var key2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        switch (key2.Field)
                        {
                            case 0:
                                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                      global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key2);
                            break;
                        }
                        }
                    break;
                }
            }
		  if(stream.Position != limit)
		    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
                /// <summary>
                /// Produces the unprefixed form, which Deserialize(byte[]) or ToObject read back.
                /// </summary>
                public byte[] ToBytes()
        {
            return ResponseDeleteMailNetwork.SerializeToBytes(this);
        }
        
        /// <summary>
        /// Writes fields in ascending field order. Each nested message is first written into a
        /// scratch stream from ProtocolParser.Stack, so its byte length is known before the length
        /// prefix, which must come before the content. The scratch stream goes back onto the stack
        /// at the end for reuse.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, ResponseDeleteMailNetwork instance)
        {
            var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(0x0a);
                // Resets the reused scratch stream so bytes left from a previous field or call are
                // not counted.
                msField.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                uint msLen = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
                // GetBuffer returns the whole underlying array, which can be larger than what was
                // written, so only msLen bytes are copied.
                stream.Write(msField.GetBuffer(), 0, (int)msLen);
            }
            // A null list writes nothing, the same as an empty one; both read back as an empty
            // list.
            if (instance.EntityUpdates != null)
            {
                foreach (var element in instance.EntityUpdates)
                {
                    stream.WriteByte(0x12);
                    msField.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, element);
                    uint msLen = (uint)msField.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
                    stream.Write(msField.GetBuffer(), 0, (int)msLen);
                }
            }
            if (instance.DeletedMailIds != null)
            {
                foreach (var element in instance.DeletedMailIds)
                {
                    // Key 0x18 is field 3 with the varint wire type, matching case 24 in the
                    // readers.
                    stream.WriteByte(0x18);
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        /// <summary>
        /// ToArray copies only the written bytes, so the result has no spare capacity and no length
        /// prefix.
        /// </summary>
        public static byte[] SerializeToBytes(ResponseDeleteMailNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Serializes to a whole array first because the varint length has to be written before the
        /// content. The output is the framing DeserializeLengthDelimited expects.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseDeleteMailNetwork instance)
        {
            byte[] protoBytes = ResponseDeleteMailNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
            stream.Write(protoBytes, 0, protoBytes.Length);
        }
    }

}
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
    /// <summary>
    /// Response for demolishing a building: a status, entity updates, the area id as a field 3
    /// varint, and the building view as field 4, a length-delimited message.
    /// </summary>
    [global::System.Serializable]
    public class ResponseDemolishBuildingNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseDemolishBuildingNetwork()
        {
        }
        
        public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
        /// <summary>
        /// Single int field. If the input lacks it, it stays 0; if field 3 appears more than once
        /// in one message, the last value read is kept.
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// Null when not sent. A second field 4 entry is merged into the existing object.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Building { get; set; }
    
        /// <summary>
        /// Fills this object, so across calls the lists keep growing while AreaId is overwritten.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return ResponseDemolishBuildingNetwork.Deserialize(buffer, this); }
        
        public static ResponseDemolishBuildingNetwork Deserialize(global::System.IO.Stream stream)
        {
            ResponseDemolishBuildingNetwork instance = new ResponseDemolishBuildingNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        public static ResponseDemolishBuildingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            ResponseDemolishBuildingNetwork instance = new ResponseDemolishBuildingNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        public static ResponseDemolishBuildingNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            ResponseDemolishBuildingNetwork instance = new ResponseDemolishBuildingNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static ResponseDemolishBuildingNetwork Deserialize(byte[] buffer)
        {
            ResponseDemolishBuildingNetwork instance = new ResponseDemolishBuildingNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static ResponseDemolishBuildingNetwork Deserialize(byte[] buffer, ResponseDemolishBuildingNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Same read loop as the mail response, plus key 34, which is field 4 times eight plus wire
        /// type 2. Only EntityUpdates needs creating up front, because AreaId is a value type and
        /// Building is created the first time it appears.
        /// </summary>
        public static ResponseDemolishBuildingNetwork Deserialize(global::System.IO.Stream stream, ResponseDemolishBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    case -1:
                        return instance;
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
                        // Plain assignment, so the last occurrence wins.
                        instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        // Building is created on its first occurrence and merged into on later
                        // ones.
                        if (instance.Building == null)
                             instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                             global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    default:
                    {
                        var key2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        switch (key2.Field)
                        {
                            case 0:
                                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                      global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key2);
                            break;
                        }
                        }
                    break;
                }
            }
        }
        
        public static ResponseDemolishBuildingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseDemolishBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The length prefix is read as a 32-bit varint, and the limit is measured from the
            // Position after the prefix.
            long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    // A stream that ends before the prefixed length is reached is treated as
                    // truncated input.
                    case -1: throw new global::System.IO.EndOfStreamException();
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
                        instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.Building == null)
                             instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                             global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    default:
                    {
                        var key2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        switch (key2.Field)
                        {
                            case 0:
                                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                      global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key2);
                            break;
                        }
                        }
                    break;
                }
            }
		  if(stream.Position != limit)
		    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static ResponseDemolishBuildingNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseDemolishBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The caller's length is measured from the current Position; the method reads no
            // prefix.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int key = stream.ReadByte();
                switch (key)
                {
                    case -1: throw new global::System.IO.EndOfStreamException();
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
                        instance.AreaId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.Building == null)
                             instance.Building = global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                             global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    default:
                    {
                        var key2 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        switch (key2.Field)
                        {
                            case 0:
                                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            default:
                                      global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key2);
                            break;
                        }
                        }
                    break;
                }
            }
		  if(stream.Position != limit)
		    throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
                public byte[] ToBytes()
        {
            return ResponseDemolishBuildingNetwork.SerializeToBytes(this);
        }
        
        /// <summary>
        /// Optional fields are skipped when null, but AreaId is always written.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, ResponseDemolishBuildingNetwork instance)
        {
            var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(0x0a);
                msField.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                uint msLen = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
                stream.Write(msField.GetBuffer(), 0, (int)msLen);
            }
            if (instance.EntityUpdates != null)
            {
                foreach (var element in instance.EntityUpdates)
                {
                    stream.WriteByte(0x12);
                    msField.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, element);
                    uint msLen = (uint)msField.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
                    stream.Write(msField.GetBuffer(), 0, (int)msLen);
                }
            }
            // Because AreaId is written unconditionally, even 0 costs two bytes (0x18 0x00). For
            // example, 300 is written as 0x18 0xAC 0x02.
            stream.WriteByte(0x18);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            // Building is written last to keep the field order 1, 2, 3, 4. The readers accept
            // fields in any order.
            if (instance.Building != null)
            {
                stream.WriteByte(0x22);
                msField.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(msField, instance.Building);
                uint msLen = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msLen);
                stream.Write(msField.GetBuffer(), 0, (int)msLen);
            }
            // Returns the scratch stream to the shared stack for the next Serialize call.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseDemolishBuildingNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Same framing as the mail response's SerializeLengthDelimited; DeserializeLengthDelimited
        /// reads it back.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseDemolishBuildingNetwork instance)
        {
            byte[] protoBytes = ResponseDemolishBuildingNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
            stream.Write(protoBytes, 0, protoBytes.Length);
        }
    }

}
