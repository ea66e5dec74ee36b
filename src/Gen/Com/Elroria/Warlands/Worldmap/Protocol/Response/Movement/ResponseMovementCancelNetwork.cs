/*
 * Holds a status message, a list of entity-update messages, an integer id and an optional hex-grid
 * point, and converts them to and from the protocol buffers wire format. Reading goes through
 * three loops that stop at end of stream, at a varint length prefix, or at a caller-given length;
 * all three decode the same four keys, merge the two singular message fields into existing
 * objects, append list entries, and skip unknown fields. Serialize writes fields in number order,
 * reusing one scratch stream taken from ProtocolParser.Stack to size each nested message before
 * its length prefix, and returns that stream at the end.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement
{
    [global::System.Serializable]
    public class ResponseMovementCancelNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseMovementCancelNetwork() {}
        
        /// <summary>
        /// Null until set or read. Serialize omits field 1 while it is null, and a repeated field 1
        /// on input is merged into the existing object.
        /// </summary>
        private Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork _StatusCode = null;
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }
        /// <summary>
        /// Every deserialize path replaces null with an empty list before reading, so callers see a
        /// non-null list after any read even when no field 2 arrived. Serialize writes no bytes for
        /// a null list.
        /// </summary>
        private global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> _EntityUpdates;
        public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates
        {
            get { return _EntityUpdates; }
            set { _EntityUpdates = value; }
        }
  
        /// <summary>
        /// Field 3, a varint. Serialize writes it unconditionally, even as 0. Negative values are
        /// sign-extended to 64 bits and so take ten bytes; the cast on read restores the original
        /// int.
        /// </summary>
        private int _HeroId;
        public int HeroId
        {
            get { return _HeroId; }
            set { _HeroId = value; }
        }
        /// <summary>
        /// Field 4, a nested message. Left null if absent from the input, and omitted from the
        /// output while null.
        /// </summary>
        private Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork _Position = null;
        public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
    
        /// <summary>
        /// Decodes into this instance, so existing EntityUpdates entries stay and new ones are
        /// appended, and existing StatusCode and Position objects are merged into; returns this.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)  
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Treats everything up to the end of the stream as one message.
        /// </summary>
        public static ResponseMovementCancelNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new ResponseMovementCancelNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a varint byte count first, then exactly that many bytes of body.
        /// </summary>
        public static ResponseMovementCancelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            ResponseMovementCancelNetwork instance = new ResponseMovementCancelNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller's length bounds the body; nothing is read as a prefix.
        /// </summary>
        public static ResponseMovementCancelNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            ResponseMovementCancelNetwork instance = new ResponseMovementCancelNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        
        /// <summary>
        /// The array must contain exactly one message with no length prefix.
        /// </summary>
        public static ResponseMovementCancelNetwork Deserialize(byte[] buffer)
        {
            ResponseMovementCancelNetwork instance = new ResponseMovementCancelNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseMovementCancelNetwork Deserialize(byte[] buffer, ResponseMovementCancelNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Each key byte is a protobuf key, field number times eight plus wire type: 10 is field 1
        /// and 18 field 2, both length-delimited, 24 is field 3 as a varint, and 34 is field 4
        /// length-delimited. Other bytes, including a known field with a different wire type, fall
        /// to default and are skipped.
        /// </summary>
        public static ResponseMovementCancelNetwork Deserialize(global::System.IO.Stream stream, ResponseMovementCancelNetwork instance)
        {
            // Ensures case 18 can append directly.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int key = stream.ReadByte();
                // Reaching the end of the stream ends this message normally, unlike the bounded
                // readers, which throw.
                if (key == -1)
                    break;
                switch (key)
                {
                    
                    case 10:
                        // Later copies of field 1 merge into the object already held, as protobuf
                        // requires for singular message fields.
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        // One entry per key 18, kept in wire order.
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // Reads 64 bits and keeps the low 32, so an out-of-range value wraps
                        // rather than failing.
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        // Position follows the same merge rule as StatusCode; if a message carries
                        // field 4 twice, the second copy updates the object built from the first.
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    
                    default:
                        // ReadKey completes a multi-byte key from the byte already read; SkipKey
                        // then consumes the payload for that wire type, so fields this type does
                        // not know are passed over.
                        SilentOrbit.ProtocolBuffers.Key k = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        uint field = k.Field;
                        // A field number of 0 cannot occur in valid protobuf and indicates corrupt
                        // input or lost alignment.
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, k);
                        continue;
                }
            }

            

            
            return instance;
        }
        
        /// <summary>
        /// Bounded by a varint length prefix read from the stream; requires a stream with a usable
        /// Position.
        /// </summary>
        public static ResponseMovementCancelNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseMovementCancelNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            // Converts the prefix into an absolute end position: a prefix of 9 read when Position
            // reaches 20 gives an end of 29.
            length += stream.Position;
            while (stream.Position < length)
            {
                int key = stream.ReadByte();
                // The stream ended before the promised number of bytes, so the message is
                // truncated.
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
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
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

            // A nested field that ran beyond the limit leaves Position past it, and this check
            // reports that instead of returning with the stream mid-field.
            if (stream.Position != length)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }
        
        public static ResponseMovementCancelNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseMovementCancelNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The end position comes from the caller's length, added to wherever the stream
            // currently stands.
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
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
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

            // Same over-read check as in DeserializeLengthDelimited.
            if (stream.Position != max)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }
        

        /// <summary>
        /// Gives a fresh array with the unprefixed message bytes.
        /// </summary>
        public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
        
        public static void Serialize(global::System.IO.Stream stream, ResponseMovementCancelNetwork instance)
        {
            // One scratch stream is borrowed here, shared by StatusCode, every list entry and
            // Position in turn, and pushed back at the end.
            var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            if (instance.StatusCode != null)
            {
                stream.WriteByte(0xa);
                // Empties the scratch stream so an earlier nested message is not written again.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                // The length is only known after the nested message is written to scratch, and on
                // the wire it must precede those bytes.
                uint msFieldLen = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msFieldLen);
                // Copies only the written part, since the array from GetBuffer can be longer than
                // the data.
                stream.Write(msField.GetBuffer(), 0, (int)msFieldLen);
            }
            
            if (instance.EntityUpdates != null)
            {
                foreach (var elem in instance.EntityUpdates)
                {
                    // Each entry is written as its own key 18 with its own length, which is what
                    // lets a reader append them one by one.
                    stream.WriteByte(0x12);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(msField, elem);
                    uint msFieldLen = (uint)msField.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msFieldLen);
                    stream.Write(msField.GetBuffer(), 0, (int)msFieldLen);
                }
            }
            // Key for field 3 as a varint; HeroId is always written, while fields 1, 2 and 4
            // depend on being non-null.
            stream.WriteByte(0x18);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
            if (instance.Position != null)
            {
                // Key for field 4 length-delimited; if the point's body is 4 bytes the output is
                // 0x22, 0x04, then those 4 bytes.
                stream.WriteByte(0x22);
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.Position);
                uint msFieldLen = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msFieldLen);
                stream.Write(msField.GetBuffer(), 0, (int)msFieldLen);
            }
            // Hands the scratch stream back for the next Serialize call.
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        
        /// <summary>
        /// Serializes into a new memory stream and returns its contents as an array.
        /// </summary>
        public static byte[] SerializeToBytes(ResponseMovementCancelNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Builds the body as an array first so its length can be written as a varint prefix ahead
        /// of it, the layout DeserializeLengthDelimited expects.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseMovementCancelNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
    
}
