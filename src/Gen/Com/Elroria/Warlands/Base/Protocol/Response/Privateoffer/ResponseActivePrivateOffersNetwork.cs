/*
 * Converts a response message between objects and Protocol Buffers bytes using the SilentOrbit
 * parser helpers. It carries an optional nested status-code message (field 1) and two repeated
 * lists of nested messages: entity updates (field 2) and private-offer entries (field 3). The
 * deserialize overloads share one loop body and differ only in where they stop: end of stream, a
 * varint length prefix, or a caller-supplied length. Serialize builds each nested message in a
 * scratch MemoryStream from ProtocolParser.Stack so its length can be written first, and the
 * message has no scalar fields, so an empty instance encodes to zero bytes.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer
{
    /// <summary>
    /// Through IProtoBuf, callers can decode into an existing object with ToObject and encode with
    /// ToBytes without knowing this type.
    /// </summary>
    [global::System.Serializable]
    public class ResponseActivePrivateOffersNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        /// <summary>
        /// Both lists start null; the decode loops create them on entry and Serialize skips them
        /// while null, so an object built here can be serialized at once.
        /// </summary>
        public ResponseActivePrivateOffersNetwork()
        {
        }

        /// <summary>
        /// Field 1, key 10; when null, Serialize writes nothing for it and decoding leaves it null
        /// unless the input contains the field.
        /// </summary>
        public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        /// <summary>
        /// Field 2, key 18, repeated; each element travels as a separate length-prefixed record.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        /// <summary>
        /// Field 3, key 26 (3&lt;&lt;3|2, length-delimited), repeated; elements are appended in the
        /// order they arrive.
        /// </summary>
        public global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork> PrivateOffers { get; set; }

        /// <summary>
        /// Decodes the buffer into this object and returns it; existing list entries are kept and
        /// new ones appended after them.
        /// </summary>
        public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }

        /// <summary>
        /// Consumes the stream to its end, so nothing else may follow the message in the stream.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork Deserialize(global::System.IO.Stream stream)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads a varint body length first, the layout SerializeLengthDelimited writes.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// The caller supplies the body size, so no prefix is read; decoding stops exactly length
        /// bytes past the current Position.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The array's end marks the message end, since the loop runs until the MemoryStream has no
        /// more bytes; the stream is disposed afterwards.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork Deserialize(byte[] buffer)
        {
            global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance = new global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork();
            using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Decodes into a supplied object, the path ToObject uses.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance)
        {
            using (global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream(buffer))
                Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Keys 10, 18 and 26 are fields 1, 2 and 3, each with wire type 2, so every known field
        /// here is a length-prefixed nested message read by the nested type's
        /// DeserializeLengthDelimited.
        /// </summary>
        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance)
        {
            // Both lists are ensured before the loop so the Add calls below never meet null; lists
            // already present are extended, not replaced.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.PrivateOffers == null)
                instance.PrivateOffers = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                // End of input between fields is the normal finish; decoding an empty array yields
                // null StatusCode and two empty lists.
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    
                    case 10:
                        // A second field 1 merges into the status object already present instead
                        // of replacing it.
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        // Every key 26 adds exactly one offer, so three occurrences give three
                        // entries in input order.
                        instance.PrivateOffers.Add(global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    
                    default:
                        // Bytes that match none of the cases, such as a known field with another
                        // wire type or a field unknown here, are decoded fully by ReadKey
                        // (multi-byte keys included) and their payload skipped by SkipKey, so the
                        // loop resumes at the next key.
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // A field number of 0 is not allowed in Protocol Buffers data, so reading
                        // one means the input is corrupt or the read lost its place.
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.PrivateOffers == null)
                instance.PrivateOffers = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork>();
            // The prefix gives the body size after itself; adding Position turns it into an
            // absolute end, so a prefix of 12 read at position 40 leaves Position at 41 and gives
            // limit 53. The stream must support Position.
            long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Reaching limit exactly ends decoding; passing it means a nested record ran
                // beyond the declared size, which raises an error rather than consuming bytes of
                // the next message.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                int keyByte = stream.ReadByte();
                // Before limit, end of input is an error here, since the prefix declared more
                // bytes than the stream held.
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.PrivateOffers.Add(global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }

        public static global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            if(instance.PrivateOffers == null)
                instance.PrivateOffers = new global::System.Collections.Generic.List<global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork>();
            // The end comes from the caller's length; with a length of 0 the loop exits before
            // reading anything.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 26:
                        instance.PrivateOffers.Add(global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    
                    default:
                        global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        
                        global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        public byte[] ToBytes() { return SerializeToBytes(this); }

        public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance)
        {
            // Each nested message is written into this borrowed scratch stream first so its length
            // is known before its bytes go out; the stream is pushed back onto
            // ProtocolParser.Stack at the end.
            global::System.IO.MemoryStream ms = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Resetting the length before each nested message stops bytes from an earlier one
                // from being counted or copied again.
                ms.SetLength(0);
                global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                uint len = (uint)ms.Length;
                global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, len);
                // GetBuffer returns the whole internal array, which may be larger than the
                // content, so only len bytes are written.
                stream.Write(ms.GetBuffer(), 0, (int)len);
            }
            if (instance.EntityUpdates != null)
            {
                foreach (global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates)
                {
                    
                    stream.WriteByte(18);
                    ms.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, i);
                    uint len = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, len);
                    stream.Write(ms.GetBuffer(), 0, (int)len);
                }
            }
            // Each offer is written as its own key-26 record, after all entity updates; a null or
            // empty list adds no bytes.
            if (instance.PrivateOffers != null)
            {
                foreach (global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork i in instance.PrivateOffers)
                {

                    stream.WriteByte(26);
                    ms.SetLength(0);
                    global::Gen.Com.Elroria.Warlands.Base.Privateoffers.DataIPrivateOfferInfoNetwork.Serialize(ms, i);
                    uint len = (uint)ms.Length;
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, len);
                    stream.Write(ms.GetBuffer(), 0, (int)len);
                }
            }
            // With no scalar fields, an instance with null StatusCode and null or empty lists
            // leaves the output stream untouched.
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance)
        {
            // ToArray copies exactly the bytes written, so the result carries no unused buffer
            // space.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Encodes the message in full to learn its size, then writes that size as a varint before
        /// the bytes; an empty message comes out as the single byte 0.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer.ResponseActivePrivateOffersNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
    
}
