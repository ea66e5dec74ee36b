/*
 * Holds the reply to an equipment item upgrade and converts it to and from the protocol buffer
 * wire format using the SilentOrbit parser. It carries a nested status code (field 1), a repeated
 * list of entity updates (field 2), a nested equipment item view (field 3) and a Success flag sent
 * as a varint (field 4). The static readers create or reuse an instance and hand off to one of
 * three field loops. Those loops stop at end of stream, at a limit taken from a varint length
 * prefix, or at a limit the caller passes in. Serialize does the writing, and the byte-array and
 * length-prefixed writers are built on it.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area
{
    [global::System.Serializable]
    public class ResponseUpgradeEquipmentItemNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        
        /// <summary>
        /// Nothing is initialised, so EntityUpdates is null until a Deserialize overload creates
        /// it. Serialize tolerates the null by writing no field 2 entries.
        /// </summary>
        public ResponseUpgradeEquipmentItemNetwork()
        {
        }
        
        /// <summary>
        /// Field 1, key byte 10. It is written only when non-null, and a second occurrence on input
        /// is merged into the existing object instead of replacing it.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
        
        /// <summary>Gets or sets the field value.</summary>
        public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
        
        /// <summary>Gets or sets the field value.</summary>
        public Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork EquipmentItemView { get; set; }
        
        /// <summary>Gets or sets the field value.</summary>
        public bool Success { get; set; }
        
        /// <summary>
        /// Reads into this very instance, so existing entity updates are kept and new ones are
        /// appended after them. Nested objects already present are merged into, not replaced.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        /// <summary>
        /// Reads an object from the input stream and returns it.
        /// </summary>
        /// <returns>The deserialized input as an instance of ResponseUpgradeEquipmentItemNetwork.</returns>
        /// <param name="stream">The input stream to deserialize an instance of ResponseUpgradeEquipmentItemNetwork from.</param>
        public static ResponseUpgradeEquipmentItemNetwork Deserialize(global::System.IO.Stream stream)
        {
            ResponseUpgradeEquipmentItemNetwork instance = new ResponseUpgradeEquipmentItemNetwork();
            Deserialize(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a length-delimited object from the stream, and returns it
        /// </summary>
        /// <returns>The deserialized input as an instance of ResponseUpgradeEquipmentItemNetwork.</returns>
        /// <param name="stream">The input stream to read from.</param>
        public static ResponseUpgradeEquipmentItemNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
        {
            ResponseUpgradeEquipmentItemNetwork instance = new ResponseUpgradeEquipmentItemNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads a specified length-delimited object from the stream, and returns it
        /// </summary>
        /// <returns>The deserialized input as an instance of ResponseUpgradeEquipmentItemNetwork.</returns>
        /// <param name="stream">The input stream to read from.</param>
        public static ResponseUpgradeEquipmentItemNetwork DeserializeLength(global::System.IO.Stream stream, int length)
        {
            ResponseUpgradeEquipmentItemNetwork instance = new ResponseUpgradeEquipmentItemNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        
        /// <summary>
        /// Reads the specified buffer into a new instance of ResponseUpgradeEquipmentItemNetwork and returns it.
        /// </summary>
        /// <returns>The deserialized instance of ResponseUpgradeEquipmentItemNetwork</returns>
        /// <param name="buffer">The input buffer to deserialize.</param>
        public static ResponseUpgradeEquipmentItemNetwork Deserialize(byte[] buffer)
        {
            ResponseUpgradeEquipmentItemNetwork instance = new ResponseUpgradeEquipmentItemNetwork();
            // Wrapping the array means the end of the array acts as the end of the message for the
            // unbounded reader.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        public static ResponseUpgradeEquipmentItemNetwork Deserialize(byte[] buffer, ResponseUpgradeEquipmentItemNetwork instance)
        {
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        
        /// <summary>
        /// Keeps reading until ReadByte returns -1, and treats that as success, so any bytes after
        /// the message in the same stream would be parsed as more fields. Later occurrences of a
        /// field overwrite Success, merge into nested objects, or append entity updates.
        /// </summary>
        public static ResponseUpgradeEquipmentItemNetwork Deserialize(global::System.IO.Stream stream, ResponseUpgradeEquipmentItemNetwork instance)
        {
            // Ensures the field 2 case always has a list to add to. A list the caller already set
            // is reused and grows.
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            while (true)
            {
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                // Key bytes combine the field number and wire type as field << 3 | type. For
                // example, 26 is 3 << 3 | 2 (field 3, length-delimited) and 32 is 4 << 3 | 0
                // (field 4, varint).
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
                    case 26:
                        if (instance.EquipmentItemView == null)
                            instance.EquipmentItemView = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentItemView);
                        continue;
                    case 32:
                        // A repeated field 4 leaves only the last value read.
                        instance.Success = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    default:
                        // Handles unknown fields and known numbers sent with another wire type,
                        // such as 24 (field 3 as a varint). ReadKey reads any remaining key bytes
                        // after this first one, and SkipKey moves past the value according to its
                        // wire type.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint field = key.Field;
                        // Field 0 never appears in valid data, so it is rejected as a sign of a
                        // corrupt or misaligned stream.
                        if (field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                }
            }
            return instance;
        }
        
        /// <summary>
        /// Used for the message embedded in another stream. It reads a varint byte count and then
        /// fields until Position reaches the end of that count. The stream must expose Position,
        /// and hitting end of data early throws instead of returning a partial message.
        /// </summary>
        public static ResponseUpgradeEquipmentItemNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseUpgradeEquipmentItemNetwork instance)
        {
            if (instance.EntityUpdates == null)
                instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
            long limit = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
                // The limit is absolute: for example, a prefix of 7 read so that Position is 100
                // gives a limit of 107.
                limit += stream.Position;
            while (true)
            {
                // Stopping exactly on the limit is the normal exit. Any overshoot means a nested
                // value ran past the declared size, and it throws.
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
                    case 26:
                        if (instance.EquipmentItemView == null)
                            instance.EquipmentItemView = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentItemView);
                        continue;
                    case 32:
                        instance.Success = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
        /// Same loop as the length-delimited reader, but the byte count comes from the caller and
        /// no prefix is read. With a length of 0 it returns immediately, having only created the
        /// list.
        /// </summary>
        public static ResponseUpgradeEquipmentItemNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseUpgradeEquipmentItemNetwork instance)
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
                    case 26:
                        if (instance.EquipmentItemView == null)
                            instance.EquipmentItemView = Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.DeserializeLengthDelimited(stream, instance.EquipmentItemView);
                        continue;
                    case 32:
                        instance.Success = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
        /// Output order is fields 1, 2, 3, 4, with no length prefix for the message itself. Null
        /// StatusCode, null EquipmentItemView and a null or empty list produce no bytes.
        /// </summary>
        public static void Serialize(global::System.IO.Stream stream, ResponseUpgradeEquipmentItemNetwork instance)
        {
            // Nested messages are written into this pooled scratch stream first, because their
            // length must be written before their bytes. The stream is pushed back onto the pool
            // after the last field.
            global::System.IO.MemoryStream ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            if (instance.StatusCode != null)
            {
                stream.WriteByte(10);
                // Clearing the scratch stream before each nested write keeps earlier content out.
                // Since GetBuffer exposes the whole underlying array, the copy below is limited to
                // pbsize bytes.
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
            if (instance.EquipmentItemView != null)
            {
                stream.WriteByte(26);
                ms.SetLength(0);
                Gen.Com.Elroria.Warlands.Protocol.Data.Equipment.DataIEquipmentItemViewNetwork.Serialize(ms, instance.EquipmentItemView);
                uint pbsize = (uint)ms.Length;
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, pbsize);
                stream.Write(ms.GetBuffer(), 0, (int)pbsize);
            }
            // Success is written on every call, so a false value still appears as key 32 followed
            // by its value.
            stream.WriteByte(32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Success);
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }
        
        /// <summary>
        /// Serializes a specified object into a byte array.
        /// </summary>
        /// <returns>The serialized bytes.</returns>
        /// <param name="instance">The object that will be serialized.</param>
        public static byte[] SerializeToBytes(ResponseUpgradeEquipmentItemNetwork instance)
        {
            // A fresh stream is used, and ToArray returns only the bytes written for this message.
            using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// The message is serialized fully to an array so that its length can be written first as a
        /// varint. The output is read back by DeserializeLengthDelimited.
        /// </summary>
        public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseUpgradeEquipmentItemNetwork instance)
        {
            byte[] buffer = SerializeToBytes(instance);
            uint len = (uint)buffer.Length;
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, len);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
    
}
