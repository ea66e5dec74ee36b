/*
 * Carries a status, a list of entity updates and an integer hero id, and converts them to and from
 * the protocol buffers wire format with the SilentOrbit.ProtocolBuffers parser. The overloads that
 * create an instance hand it to a merging overload. Every read path ends in one of three loops
 * that differ only in where the message stops: end of stream, a varint length prefix, or a
 * caller-given length. Serialize writes StatusCode and each update as length-prefixed
 * sub-messages, then HeroId as a varint; ToBytes and SerializeLengthDelimited wrap it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero
{
    [global::System.Serializable]
    public class ResponseBuyHeroXpNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public ResponseBuyHeroXpNetwork()
        {
        }
        
        /// <summary>
        /// Field 1. It stays null when the input lacks it and is not written while null.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        
        /// <summary>
        /// Field 2. It is never null after any Deserialize call, which creates it when needed. When
        /// an instance is reused, it is appended to rather than cleared.
        /// </summary>
        public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        
        /// <summary>
        /// Field 3, a plain varint with no absent state. Serialize always writes it, 0 included. A
        /// message without it leaves whatever value the instance already held.
        /// </summary>
        public int HeroId { get; set; }
    
        /// <summary>
        /// Decodes into this object rather than a new one, merging with its current contents.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return ResponseBuyHeroXpNetwork.Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Reads up to the end of the stream and expects no length prefix.
        /// </summary>
        public static ResponseBuyHeroXpNetwork Deserialize(global::System.IO.Stream stream)
        {
            var instance = new ResponseBuyHeroXpNetwork();
            ResponseBuyHeroXpNetwork.Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a varint byte count, then exactly that many bytes of message.
        /// </summary>
        public static ResponseBuyHeroXpNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            var instance = new ResponseBuyHeroXpNetwork();
            ResponseBuyHeroXpNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a message whose byte count the caller already knows.
        /// </summary>
        public static ResponseBuyHeroXpNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            var instance = new ResponseBuyHeroXpNetwork();
            ResponseBuyHeroXpNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads the whole buffer as one message into a new instance.
        /// </summary>
        public static ResponseBuyHeroXpNetwork Deserialize(byte[] buffer)
        {
            var instance = new ResponseBuyHeroXpNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
                ResponseBuyHeroXpNetwork.Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseBuyHeroXpNetwork Deserialize(byte[] buffer, ResponseBuyHeroXpNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
                ResponseBuyHeroXpNetwork.Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Fills the given instance; a field already set is overwritten or merged by the rules
        /// below.
        /// </summary>
        public static ResponseBuyHeroXpNetwork Deserialize(global::System.IO.Stream stream, ResponseBuyHeroXpNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while(true)
            {
                // Single-byte keys take fast paths. 10 and 18 are fields 1 and 2 with wire type 2,
                // and 24 is field 3 with wire type 0 (varint), since (3 << 3) | 0 = 24.
                int key = stream.ReadByte();
                switch(key)
                {
                    // In this overload, end of stream is the normal end of the message.
                    case -1: 
                        return instance;
                    case 10:
                        // A repeated StatusCode is merged into the existing object rather than
                        // replacing it.
                        if(instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        // Appends, so updates keep the order they had on the wire.
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // The varint is read as 64 bits and cast down. -1 arrives as ten bytes
                        // holding 0xFFFFFFFFFFFFFFFF, and the cast keeps the low 32 bits, giving
                        // -1 back.
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    default:
                        // Other keys are decoded in full and their values skipped by wire type;
                        // field 0 marks a corrupt stream.
                        var keyv = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)key, stream);
                        var field = keyv.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, keyv);
                        continue;
                }
            }
        }
        
        public static ResponseBuyHeroXpNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyHeroXpNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The prefix value plus the position after the prefix gives the absolute end of this
            // message.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while(stream.Position < limit)
            {
                int key = stream.ReadByte();
                // Running out of bytes before the declared end is an error here.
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
                    case 24:
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
            
            // Catches a field whose value crossed the limit, since the loop only checks the bound
            // between fields.
            if(stream.Position != limit)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static ResponseBuyHeroXpNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseBuyHeroXpNetwork instance)
        {
            if(instance.EntityUpdates == null)
                instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            // The caller's length takes the place of the prefix; the body matches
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
                    case 24:
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
        
        public byte[] ToBytes()
        {
            return ResponseBuyHeroXpNetwork.SerializeToBytes(this);
        }
        
        public static void Serialize(global::System.IO.Stream stream, ResponseBuyHeroXpNetwork instance)
        {
            // Each sub-message is written into a pooled scratch MemoryStream first so its length
            // can be written ahead of it. The stream goes back onto ProtocolParser.Stack at the
            // end.
            var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if(instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Resetting the length drops bytes left from an earlier use.
                msField.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(msField, instance.StatusCode);
                var length = (uint)msField.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
                msField.WriteTo(stream);
            }
            if(instance.EntityUpdates != null)
            {
                // Writes one key 18, length and body per element, in list order.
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
            // Written without any check. So 0 costs two bytes (24, 0), and a negative id costs
            // eleven: the key plus ten varint bytes, because the int is sign-extended to 64 bits.
            stream.WriteByte(24);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
        }
        
        public static byte[] SerializeToBytes(ResponseBuyHeroXpNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                ResponseBuyHeroXpNetwork.Serialize(ms, instance);
                return ms.ToArray();
            }
        }
    
        /// <summary>
        /// Buffers the full message to learn its length, then writes the varint length and the
        /// bytes. DeserializeLengthDelimited reads this form.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseBuyHeroXpNetwork instance)
        {
            var data = ResponseBuyHeroXpNetwork.SerializeToBytes(instance);
            var length = (uint)data.Length;
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
            stream.Write(data, 0, data.Length);
        }
    }
    
}
