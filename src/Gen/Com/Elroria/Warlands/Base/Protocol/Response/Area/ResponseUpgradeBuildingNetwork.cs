/*
 * Holds the reply to a building upgrade in an area and converts it to and from the protocol buffer
 * wire format using the SilentOrbit parser. It carries four fields: a nested status code (field
 * 1), a repeated list of entity updates (field 2), an integer area id sent as a varint (field 3)
 * and a nested building view (field 4). The convenience readers either build a new instance or
 * wrap a byte array in a MemoryStream, then hand off to one of three core loops. Those loops
 * differ only in where reading stops: at end of stream, after a varint length prefix, or after a
 * length the caller gives. Writing goes through Serialize, and the byte-array and length-prefixed
 * writers wrap it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
    [global::System.Serializable]
    public class ResponseUpgradeBuildingNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        
        /// <summary>
        /// Leaves every property at its default, so EntityUpdates starts out null. The Deserialize
        /// overloads create the list before reading, and Serialize skips a null list.
        /// </summary>
        public ResponseUpgradeBuildingNetwork()
        {
        }
        
        /// <summary>Gets or sets the field value.</summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        
        /// <summary>Gets or sets the field value.</summary>
        public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        
        /// <summary>Gets or sets the field value.</summary>
        public int AreaId { get; set; }
        
        /// <summary>Gets or sets the field value.</summary>
        public Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork Building { get; set; }
        
        /// <summary>
        /// Merges the buffer into this instance instead of a fresh one. Calling it twice on the
        /// same object therefore appends the entity updates from both buffers and merges the nested
        /// status code and building into the objects already present.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Reads an object from the input stream and returns it.
        /// </summary>
        /// <returns>The deserialized input as an instance of ResponseUpgradeBuildingNetwork.</returns>
        /// <param name="stream">The input stream to deserialize an instance of ResponseUpgradeBuildingNetwork from.</param>
        public static ResponseUpgradeBuildingNetwork Deserialize(global::System.IO.Stream stream)
        {
            ResponseUpgradeBuildingNetwork instance = new ResponseUpgradeBuildingNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a length-delimited object from the stream, and returns it
        /// </summary>
        /// <returns>The deserialized input as an instance of ResponseUpgradeBuildingNetwork.</returns>
        /// <param name="stream">The input stream to read from.</param>
        public static ResponseUpgradeBuildingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            ResponseUpgradeBuildingNetwork instance = new ResponseUpgradeBuildingNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a specified length-delimited object from the stream, and returns it
        /// </summary>
        /// <returns>The deserialized input as an instance of ResponseUpgradeBuildingNetwork.</returns>
        /// <param name="stream">The input stream to read from.</param>
        public static ResponseUpgradeBuildingNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            ResponseUpgradeBuildingNetwork instance = new ResponseUpgradeBuildingNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads the specified buffer into a new instance of ResponseUpgradeBuildingNetwork and returns it.
        /// </summary>
        /// <returns>The deserialized instance of ResponseUpgradeBuildingNetwork</returns>
        /// <param name="buffer">The input buffer to deserialize.</param>
        public static ResponseUpgradeBuildingNetwork Deserialize(byte[] buffer)
        {
            ResponseUpgradeBuildingNetwork instance = new ResponseUpgradeBuildingNetwork();
            // The MemoryStream covers the whole array, so reading ends at the array's end, which
            // the unbounded Deserialize treats as the normal end of the message.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseUpgradeBuildingNetwork Deserialize(byte[] buffer, ResponseUpgradeBuildingNetwork instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads fields until the stream reports end of data and treats that as a clean finish, so
        /// the stream must hold exactly one message and nothing after it. Fields may arrive in any
        /// order and may repeat. A repeated nested field is merged into the existing object, a
        /// repeated AreaId keeps the last value, and every field 2 entry is appended.
        /// </summary>
        public static ResponseUpgradeBuildingNetwork Deserialize(global::System.IO.Stream stream, ResponseUpgradeBuildingNetwork instance)
        {
            // The list is created here rather than in the constructor, so the field 2 case can
            // always add to it; an existing list is kept and appended to.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Each case matches one key byte, which is the field number shifted left three
                // bits plus the wire type. For example, 34 is 4 << 3 | 2 (field 4,
                // length-delimited) and 24 is 3 << 3 | 0 (field 3, varint).
                switch (keyByte)
                {
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        // The varint is read as 64 bits and cast to int, which keeps the low 32
                        // bits. In an unchecked context, a value written from -1 as the ulong
                        // 18446744073709551615 comes back as -1.
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.Building == null)
                            instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    default:
                        // Any other key byte lands here, including a known field number with an
                        // unexpected wire type, such as 8 (field 1 as a varint). ReadKey rebuilds
                        // the full key from this first byte plus any further varint bytes, and
                        // SkipKey discards the value according to its wire type.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // A field number of 0 cannot be produced by a valid writer, so it is
                        // treated as corrupt input instead of being skipped.
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        /// <summary>
        /// Reads a varint length prefix, then reads fields up to that many bytes past the prefix;
        /// this is how the message is read when nested inside another. The stream must support
        /// Position. Running out of data before the limit throws EndOfStreamException, unlike in
        /// the unbounded reader.
        /// </summary>
        public static ResponseUpgradeBuildingNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseUpgradeBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                // For example, if the prefix reads as 12 and leaves Position at 40, reading stops
                // once Position reaches 52.
                limit += stream.Position;
            while (true)
            {
                // Landing exactly on the limit ends the message. Being past it means a field's
                // value ran over the declared length, and that is reported as an error.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.Building == null)
                            instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        /// <summary>
        /// Works like the length-delimited reader, except that the caller supplies the byte count,
        /// so no prefix is consumed. A length of 0 returns at once with only the list created.
        /// </summary>
        public static ResponseUpgradeBuildingNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseUpgradeBuildingNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new global::System.IO.EndOfStreamException();
                switch (keyByte)
                {
                    case 10:
                        if (instance.StatusCode == null)
                            instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
                        continue;
                    case 18:
                        instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
                        continue;
                    case 24:
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 34:
                        if (instance.Building == null)
                            instance.Building = Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.DeserializeLengthDelimited(stream, instance.Building);
                        continue;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }
        
        /// <summary>
        /// Writes fields in the order 1, 2, 3, 4 with no outer length prefix. Null nested fields
        /// and a null list are left out, and an empty list writes nothing. AreaId is written every
        /// time, even when it is 0, as the bytes 24, 0.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, ResponseUpgradeBuildingNetwork instance)
        {
            // Each nested message must be preceded by its byte length, which is not known until
            // the message is written. So the message is first serialized into this pooled scratch
            // stream, and then the length and the scratch bytes are copied out. The stream goes
            // back to the pool at the end.
            global::System.IO.MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Resetting the length before each use drops the bytes of the previous nested
                // message. GetBuffer returns the underlying array, which may be longer than the
                // data, so only pbsize bytes are copied.
                ms.SetLength(0);
                Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms, instance.StatusCode);
                uint pbsize = (uint)ms.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbsize);
                stream.Write(ms.GetBuffer(), 0, (int)pbsize);
            }
            if (instance.EntityUpdates != null)
                foreach (Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork i in instance.EntityUpdates)
                {
                    stream.WriteByte(18);
                    ms.SetLength(0);
                    Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms, i);
                    uint pbsize = (uint)ms.Length;
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbsize);
                    stream.Write(ms.GetBuffer(), 0, (int)pbsize);
                }
            stream.WriteByte(24);
            // Sign extension turns a negative AreaId into a full 64-bit value, which takes ten
            // varint bytes; the reader's int cast restores the original value.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            if (instance.Building != null)
            {
                stream.WriteByte(34);
                ms.SetLength(0);
                Gen.Com.Elroria.Warlands.Protocol.Data.Area.DataIBuildingViewNetwork.Serialize(ms, instance.Building);
                uint pbsize = (uint)ms.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbsize);
                stream.Write(ms.GetBuffer(), 0, (int)pbsize);
            }
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        /// <summary>
        /// Serializes a specified object into a byte array.
        /// </summary>
        /// <returns>The serialized bytes.</returns>
        /// <param name="instance">The object that will be serialized.</param>
        public static byte[] SerializeToBytes(ResponseUpgradeBuildingNetwork instance)
        {
            // ToArray copies only the bytes written, so the result holds exactly this message with
            // no trailing buffer space.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// The message is serialized to an array first so that its length is known. The length is
        /// written as a varint, followed by the bytes, and DeserializeLengthDelimited reads this
        /// form back.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseUpgradeBuildingNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            uint len = (uint)buffer.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, len);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
    
}
