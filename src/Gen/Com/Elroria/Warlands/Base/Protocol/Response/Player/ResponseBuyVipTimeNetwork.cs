/*
 * Carries a status and a list of entity updates, and converts them to and from the protocol
 * buffers wire format using the SilentOrbit.ProtocolBuffers parser. The overloads that create an
 * instance delegate to merging overloads. Those fill the instance through one of three read loops,
 * bounded by end of stream, a varint length prefix, or a caller-given length. Serialize writes
 * both fields as length-prefixed sub-messages through a pooled scratch stream, and ToBytes and
 * SerializeLengthDelimited wrap it. With StatusCode null and the list null or empty, the message
 * serializes to zero bytes.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player
{
    [global::System.Serializable]
    public class ResponseBuyVipTimeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseBuyVipTimeNetwork()
        {
        }
        
        /// <summary>
        /// Field 1. It is null when the input lacks it and is then not written.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        
        /// <summary>
        /// Field 2. Reading creates it when null and then only appends, so reusing an instance
        /// accumulates entries.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
    
        /// <summary>
        /// Decodes into this object, merging with what it already holds, and returns it.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ResponseBuyVipTimeNetwork.Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Reads from the current position to the end of the stream as one message.
        /// </summary>
        public static ResponseBuyVipTimeNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new ResponseBuyVipTimeNetwork();
            ResponseBuyVipTimeNetwork.Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Expects a varint byte count ahead of the message.
        /// </summary>
        public static ResponseBuyVipTimeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new ResponseBuyVipTimeNetwork();
            ResponseBuyVipTimeNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads exactly the given number of bytes as one message.
        /// </summary>
        public static ResponseBuyVipTimeNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new ResponseBuyVipTimeNetwork();
            ResponseBuyVipTimeNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads the whole buffer as one message into a new instance.
        /// </summary>
        public static ResponseBuyVipTimeNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseBuyVipTimeNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                ResponseBuyVipTimeNetwork.Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Merges the buffer's contents into the given instance.
        /// </summary>
        public static ResponseBuyVipTimeNetwork Deserialize(byte[] buffer, ResponseBuyVipTimeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                ResponseBuyVipTimeNetwork.Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseBuyVipTimeNetwork Deserialize(global::System.IO.Stream stream, ResponseBuyVipTimeNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                // Key bytes 10 and 18 are (field << 3) | 2: fields 1 and 2, both length-delimited.
                int key = stream.ReadByte();
                switch(key)
                {
                    // -1 from ReadByte means the stream ended, which finishes the message.
                    case -1: 
                        return instance;
                    case 10:
                        // A repeated StatusCode merges into the existing object instead of
                        // replacing it.
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        // Appends in wire order; earlier entries in a reused list remain.
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    default:
                        // Any other key is decoded in full and its value skipped by wire type, so
                        // added fields do not stop the read.
                        var keyv = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        var field = keyv.Field;
                        // Field number 0 is never valid, so it indicates a corrupt or misaligned
                        // stream.
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyv);
                        continue;
                }
            }
        }
        
        public static ResponseBuyVipTimeNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyVipTimeNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // For example, a prefix of 300 takes two varint bytes, so starting at position 0 the
            // loop runs until Position reaches 302.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(stream.Position < limit)
            {
                int key = stream.ReadByte();
                // Hitting the end before the declared length is an error here.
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
                    default:
                        var keyv = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        var field = keyv.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyv);
                        continue;
                }
            }
            
            // The bound is checked only between fields, so a field that overran it is reported
            // here.
            if(stream.Position != limit)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static ResponseBuyVipTimeNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseBuyVipTimeNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The caller's length replaces the prefix; the loop is the same as in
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
        /// Produces the message bytes without a length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return ResponseBuyVipTimeNetwork.SerializeToBytes(this);
        }
        
        public static void Serialize(global::System.IO.Stream stream, ResponseBuyVipTimeNetwork instance)
        {
            // Sub-messages are buffered in a scratch MemoryStream from ProtocolParser.Stack so
            // their length can be written before them.
            var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clears leftover bytes so only this sub-message is measured.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                var length = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                msField.WriteTo(stream);
            }
            if(instance.EntityUpdates != null)
            {
                // Writes one key, length and body per element, reusing the scratch stream each
                // time.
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
            // Returns the scratch stream to the pool for later Serialize calls.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseBuyVipTimeNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                ResponseBuyVipTimeNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    
        /// <summary>
        /// Builds the full byte array first, because its length must be written as a varint before
        /// the data. DeserializeLengthDelimited reads this form.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyVipTimeNetwork instance)
        {
            var data = ResponseBuyVipTimeNetwork.SerializeToBytes(instance);
            var length = (uint)data.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}
