/*
 * Turns a request holding a target entity id, an XmlId and an Amount into protocol buffer bytes
 * and back, as varint fields 1, 2 and 3. All decoding paths end in one of three readers that map
 * key bytes 8, 16 and 24 to those properties and skip anything else. The readers differ only in
 * where they stop: at end of stream, at the end a varint length prefix gives, or after a length
 * the caller gives. Encoding writes all three fields in order, and the length-delimited writer and
 * reader form a matching pair.
 */
#pragma warning disable 1591, 0612
using System;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Globalinventory
{
    [Serializable]
    public class RequestAssignGlobalInventoryPackageToHeroNetwork : IProtoBuf
    {
        public RequestAssignGlobalInventoryPackageToHeroNetwork()
        {
        }
        
        
        /// <summary>
        /// Field 1, key byte 8.
        /// </summary>
        public int ToEntityId { get; set; }
        /// <summary>
        /// Field 2, key byte 16.
        /// </summary>
        public int XmlId { get; set; }
        /// <summary>
        /// Field 3, key byte 24. Like the other fields it is sent as the int cast to ulong, so an
        /// Amount of -5 is sign-extended and takes ten varint bytes, then truncated back to -5 on
        /// reading.
        /// </summary>
        public int Amount { get; set; }
        
        /// <summary>
        /// Decodes onto this object, so values already set survive wherever the buffer lacks that
        /// field.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// The stream is read to its end, so it must contain only this message.
        /// </summary>
        public static RequestAssignGlobalInventoryPackageToHeroNetwork Deserialize(global::System.IO.Stream stream)
        {
            RequestAssignGlobalInventoryPackageToHeroNetwork instance = new RequestAssignGlobalInventoryPackageToHeroNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Use this when the message is preceded by its varint byte count, as
        /// SerializeLengthDelimited writes it.
        /// </summary>
        public static RequestAssignGlobalInventoryPackageToHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            RequestAssignGlobalInventoryPackageToHeroNetwork instance = new RequestAssignGlobalInventoryPackageToHeroNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        public static RequestAssignGlobalInventoryPackageToHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            RequestAssignGlobalInventoryPackageToHeroNetwork instance = new RequestAssignGlobalInventoryPackageToHeroNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        public static RequestAssignGlobalInventoryPackageToHeroNetwork Deserialize(byte[] buffer)
        {
            RequestAssignGlobalInventoryPackageToHeroNetwork instance = new RequestAssignGlobalInventoryPackageToHeroNetwork();
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// The caller supplies the instance; its existing property values stand for any field
        /// absent from the buffer.
        /// </summary>
        public static RequestAssignGlobalInventoryPackageToHeroNetwork Deserialize(byte[] buffer, RequestAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Accepts the fields in any order and any number of times; for example, 18 01 18 04 leaves
        /// Amount at 4.
        /// </summary>
        public static RequestAssignGlobalInventoryPackageToHeroNetwork Deserialize(global::System.IO.Stream stream, RequestAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                switch (keyByte)
                {
                case 8:
                    instance.ToEntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                // 24 is (3 << 3) | 0: field 3 as a varint.
                case 24:
                    instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    // Anything else, such as field 4 or field 3 sent with the length-delimited
                    // wire type (key 26), is decoded as a full key and its value skipped.
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    // Field number 0 is reserved as invalid, so reaching it means the bytes are
                    // not a well-formed message.
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            return instance;

        }
        
        public static RequestAssignGlobalInventoryPackageToHeroNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            // Turns the prefix into an absolute end offset: prefix 06 read at position 0 leaves
            // Position at 1, which gives an end of 7.
            long length = ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while (stream.Position < length)
            {
                int keyByte = stream.ReadByte();
                // A stream that ends before the declared end is truncated.
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.ToEntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            // If the last value crossed the end, Position is past it and the message is rejected.
            if (stream.Position != length)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        
        public static RequestAssignGlobalInventoryPackageToHeroNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            // The limit is relative to the current Position, so the caller must place the stream
            // at the start of the message.
            long limit = stream.Position + length;
            while (stream.Position < limit)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                case 8:
                    instance.ToEntityId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.XmlId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                case 24:
                    instance.Amount = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                    continue;
                default:
                    Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                    if (key.Field == 0)
                        throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                    
                    global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                    continue;
                }
            }
            
            if (stream.Position != limit)
                throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
            return instance;
        }
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        /// <summary>
        /// Writes every field, zeros included, in field-number order: ToEntityId 7, XmlId 2 and
        /// Amount 1 give 08 07 10 02 18 01.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, RequestAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            var msField0 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ToEntityId);
            stream.WriteByte(16);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
            stream.WriteByte(24);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Amount);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField0);
        }
        
        /// <summary>
        /// Collects Serialize's output in a MemoryStream and returns a copy of exactly the bytes
        /// written.
        /// </summary>
        public static byte[] SerializeToBytes(RequestAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            using (var ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Length first, then body: the six bytes above are sent as 06 08 07 10 02 18 01.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestAssignGlobalInventoryPackageToHeroNetwork instance)
        {
            byte[] data = SerializeToBytes(instance);
            global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, unchecked((uint)data.Length));
            stream.Write(data, 0, data.Length);
        }
        
    }
    
}
#pragma warning restore 1591, 0612
