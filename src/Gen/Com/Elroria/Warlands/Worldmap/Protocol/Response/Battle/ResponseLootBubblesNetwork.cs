/*
 * Reads and writes a loot-bubble battle response as a protocol buffer message with five fields.
 * Fields 1 to 4 are nested messages written length-prefixed: a status code, repeated entity
 * updates, repeated loot tuples and a hex map position. Field 5 is a rewarded entity id written as
 * a varint. Every deserialize overload runs one of three loops that share the same key dispatch
 * and differ only in how the end of the message is found. Serialize writes the fields in ascending
 * field order using a scratch stream popped from and pushed back to ProtocolParser.Stack. The id
 * is always written, so a default instance encodes to the two bytes 40 and 0.
 */
#pragma warning disable 1591

namespace Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle
{
    [global::System.Serializable]
    public class ResponseLootBubblesNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
    
        /// <summary>
        /// Object properties start null and the id starts at 0; the lists are created only when an
        /// instance is deserialized.
        /// </summary>
        public ResponseLootBubblesNetwork(){
        }
        
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
    
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
        /// <summary>
        /// Field 3, repeated; one length-prefixed record is written and read per tuple, in list
        /// order.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork> Loot { get; set; }
    
        /// <summary>
        /// Field 4; left null and not written when absent.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position { get; set; }
    
        /// <summary>
        /// Field 5, a plain varint, so unlike the other fields it cannot be absent: a reader that
        /// never sees key 40 leaves it at 0, and a writer always emits it.
        /// </summary>
        public int RewardedEntityId { get; set; }
    
    
        /// <summary>
        /// Parses the buffer into this instance and returns it, so existing list elements are kept
        /// and new ones are appended.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        public static ResponseLootBubblesNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new ResponseLootBubblesNetwork();
            Deserialize(stream, instance);
            return instance;
        }
    
        public static ResponseLootBubblesNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            ResponseLootBubblesNetwork instance = new ResponseLootBubblesNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static ResponseLootBubblesNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            ResponseLootBubblesNetwork instance = new ResponseLootBubblesNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }        
        
        /// <summary>
        /// The whole buffer is one message with no length prefix; parsing ends at the buffer's end.
        /// </summary>
        public static ResponseLootBubblesNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseLootBubblesNetwork();
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseLootBubblesNetwork Deserialize(byte[] buffer, ResponseLootBubblesNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
    
        /// <summary>
        /// Stops only when ReadByte returns -1, since the top-level message carries no length; the
        /// stream therefore has to end exactly where the message does.
        /// </summary>
        public static ResponseLootBubblesNetwork Deserialize(System.IO.Stream stream, ResponseLootBubblesNetwork instance)
        {
            // Both lists are ensured before the loop so cases 18 and 26 can append without null
            // checks, and existing lists on a reused instance are added to rather than replaced.
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.Loot == null)
                instance.Loot = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                // Single-byte keys decode as (field << 3) | wire type: 10, 18, 26 and 34 are
                // fields 1 to 4 with wire type 2 (length-delimited), and 40 = (5 << 3) | 0 is
                // field 5 as a varint.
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
                        instance.Loot.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 34:
                        // A repeated field 4 record is merged into the position already held
                        // rather than replacing it.
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    case 40:
                        // The varint is read as 64 bits and truncated to its low 32 bits, so the
                        // sign-extended form the writer uses for negatives comes back unchanged:
                        // ten 0xFF-style varint bytes for -1 read as 0xFFFFFFFFFFFFFFFF and
                        // truncate to -1.
                        instance.RewardedEntityId = (int)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                
                    default:
                        // Unrecognised keys are completed by ReadKey from the byte already
                        // consumed and their payload is discarded by SkipKey according to the wire
                        // type, letting older readers accept newer fields.
                        var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // A field number of 0 cannot occur in valid data and signals the reader is
                        // out of step with the stream.
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            
            
            
            return instance;
        }
        
    
        public static ResponseLootBubblesNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseLootBubblesNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.Loot == null)
                instance.Loot = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
            // The prefix is a varint byte count; limit is an absolute stream position, so the
            // stream must report Position.
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            // Everything up to limit belongs to this message; the loop leaves later bytes unread
            // for the enclosing parser.
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                // End of data before limit means a truncated message and is reported as an error.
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
                        instance.Loot.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 34:
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    case 40:
                        instance.RewardedEntityId = (int)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
            
            
            
            // Overshooting the limit means a nested field's own length reached past the declared
            // end of this message.
            if (stream.Position != limit)
               throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        
    
        public static ResponseLootBubblesNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseLootBubblesNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.Loot == null)
                instance.Loot = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork>();
            // Same bounds as the length-prefixed form, but the byte count comes from the caller
            // and no prefix is read.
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
                        instance.Loot.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 34:
                        if(instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    case 40:
                        // Same truncation to the low 32 bits as in the other loops; values above
                        // int range on the wire wrap rather than fail.
                        instance.RewardedEntityId = (int)(int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        /// Produces the message body only; use SerializeLengthDelimited when the reader expects a
        /// prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        public static void Serialize(System.IO.Stream stream, ResponseLootBubblesNetwork instance)
        {
            // The popped scratch stream is reused for each nested field below and returned at the
            // end of the method.
            var msField = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clearing the length keeps bytes from the previous field out of the next one.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                var length = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                // Only the first length bytes of the internal buffer are valid, as GetBuffer can
                // expose unused capacity.
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            if(instance.EntityUpdates != null)
            {
                // Each update becomes a separate key-18 record; a null or empty list writes
                // nothing.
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
            if(instance.Loot != null)
            {
                // Loot tuples are written the same way under key 26, one record per element in
                // list order.
                foreach(var lootItem in instance.Loot)
                {
                    stream.WriteByte(26);
                    msField.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataIntegerTupleNetwork.Serialize(msField, lootItem);
                    var length = (uint)msField.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                    stream.Write(msField.GetBuffer(), 0, (int)length);
                }
            }
            if(instance.Position != null)
            {
                // Position is written only when set, under key 34.
                stream.WriteByte(34);
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(msField, instance.Position);
                var length = (uint)msField.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                stream.Write(msField.GetBuffer(), 0, (int)length);
            }
            // Written unconditionally, even for 0, which adds the two bytes 40 and 0.
            stream.WriteByte(40);
            // Casting a negative int to ulong sign-extends it, so -1 becomes the 64-bit all-ones
            // value and takes the maximum 10 varint bytes, while 300 takes 2 bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.RewardedEntityId);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseLootBubblesNetwork instance)
        {
            using(var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies exactly the bytes written, not the stream's spare capacity.
                return ms.ToArray();
            }
        }
        
        public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseLootBubblesNetwork instance)
        {
            // The body is serialized to an array first so its exact byte count can precede it,
            // matching what DeserializeLengthDelimited reads back.
            byte[] buffer = ResponseLootBubblesNetwork.SerializeToBytes(instance);
            uint length = (uint)buffer.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(buffer, 0, buffer.Length);
        }
        
        
    }
}

#pragma warning restore 1591
