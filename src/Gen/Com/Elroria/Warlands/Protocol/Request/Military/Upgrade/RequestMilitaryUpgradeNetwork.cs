/*
 * Carries a level identifier and an optional nested production-type message, converting them to
 * and from the protocol buffer wire format. Decoding reads field 1 as a varint and field 2 as a
 * length-prefixed sub-message, which DataMilitaryProductionTypeNetwork decodes itself; other
 * fields are skipped. Encoding always writes field 1, and writes field 2 only when Type is set.
 * For field 2, Type is first serialized into a MemoryStream borrowed from ProtocolParser.Stack so
 * that its length can be written in front. The three decode loops differ only in where they stop:
 * at the end of the stream, at a length read from the stream, or at a length the caller gives.
 */
using System;

/// <summary>
/// Request for getting Details about a military upgrade.
/// </summary>
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade
{
    [Serializable]
    public class RequestMilitaryUpgradeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestMilitaryUpgradeNetwork()
        {
        }

        /// <summary>
        /// Field 1 is always sent, even when it is 0.
        /// </summary>
        public int LevelXmlId { get; set; }
        /// <summary>
        /// Null means absent: Serialize then leaves out field 2, and decoding leaves Type null
        /// unless field 2 arrives.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork Type { get; set; }
        /// <summary>
        /// Decodes into this object, so a Type already set here is merged into instead of replaced.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }
        
        public static RequestMilitaryUpgradeNetwork Deserialize(System.IO.Stream stream)
        {
            var instance = new RequestMilitaryUpgradeNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        public static RequestMilitaryUpgradeNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            var instance = new RequestMilitaryUpgradeNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestMilitaryUpgradeNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            var instance = new RequestMilitaryUpgradeNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }
        public static RequestMilitaryUpgradeNetwork Deserialize(byte[] buffer)
        {
            var instance = new RequestMilitaryUpgradeNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        public static RequestMilitaryUpgradeNetwork Deserialize(byte[] buffer, RequestMilitaryUpgradeNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }
        /// <summary>
        /// Stops only when the stream runs dry, so any bytes after this message would be parsed as
        /// more fields.
        /// </summary>
        public static RequestMilitaryUpgradeNetwork Deserialize(System.IO.Stream stream, RequestMilitaryUpgradeNetwork instance)
        {
            while (true)
            {
                // Known keys are single bytes, so the first byte alone is enough to pick them out.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    break;
                
                switch (keyByte)
                {
                    case 8:
                        // Truncating the 64-bit varint to int keeps the low 32 bits, so a negative
                        // LevelXmlId written with sign extension reads back unchanged.
                        instance.LevelXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    // 18 is field 2 with wire type 2 (length-delimited). The nested message's own
                    // length prefix is read by the nested DeserializeLengthDelimited.
                    case 18:
                        // A Type that already exists is decoded into rather than replaced. So if
                        // field 2 appears more than once, the occurrences merge into one object,
                        // as the wire format does for embedded messages.
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                }
                
                // Multi-byte or unknown keys are decoded in full here, then rejected if they are
                // field 0, or skipped otherwise.
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// The prefix bounds the read, so this form can decode one message from a stream that holds
        /// several in a row.
        /// </summary>
        public static RequestMilitaryUpgradeNetwork DeserializeLengthDelimited(System.IO.Stream stream, RequestMilitaryUpgradeNetwork instance)
        {
            long length = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            long limit = stream.Position + length;
            while (true)
            {
                // Position equal to limit is a clean end. Position beyond it means a nested Type
                // or varint ran past the declared size.
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                // Data ending before the limit means the prefix promised bytes that never came.
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.LevelXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                }
                
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        /// <summary>
        /// The caller supplies the byte count instead of a prefix being read. Nothing is read when
        /// the length is 0.
        /// </summary>
        public static RequestMilitaryUpgradeNetwork DeserializeLength(System.IO.Stream stream, int length, RequestMilitaryUpgradeNetwork instance)
        {
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                {
                    if (stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                
                int keyByte = stream.ReadByte();
                if (keyByte == -1)
                    throw new System.IO.EndOfStreamException();
                
                switch (keyByte)
                {
                    case 8:
                        instance.LevelXmlId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    case 18:
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                }
                
                var key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                if (key.Field == 0)
                    throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                
                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
            }
            return instance;
        }

        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

        /// <summary>
        /// Fields are written in order, 1 then 2. For LevelXmlId 7 and a Type whose own encoding is
        /// three bytes, the output is 08 07 12 03 followed by those three bytes, where 03 is the
        /// single-byte varint length.
        /// </summary>
        public static void Serialize(System.IO.Stream stream, RequestMilitaryUpgradeNetwork instance)
        {
            // Borrows a scratch MemoryStream from a shared pool, which is returned at the end of
            // the method.
            var ms = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
            
            stream.WriteByte((byte)8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (UInt64)instance.LevelXmlId);
            
            if (instance.Type != null)
            {
                stream.WriteByte((byte)18);
                // Clearing the length drops bytes left over from an earlier use of the pooled
                // stream. Without it, that old content would be sent as part of Type.
                ms.SetLength(0L);
                Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.Serialize(ms, instance.Type);
                // The nested message has to be fully encoded before its length is known, which is
                // why it goes through the scratch stream instead of straight to the output.
                SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)ms.Length);
                // GetBuffer returns the backing array, which can be longer than the data, so only
                // the first Length bytes are copied.
                stream.Write(ms.GetBuffer(), 0, (int)ms.Length);
            }
            
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms);
        }

        /// <summary>
        /// The pooled scratch stream is used only inside Serialize. This method gives the caller
        /// its own fresh MemoryStream and a right-sized array.
        /// </summary>
        public static byte[] SerializeToBytes(RequestMilitaryUpgradeNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// A length prefix comes first, matching what DeserializeLengthDelimited reads back.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, RequestMilitaryUpgradeNetwork instance)
        {
            var data = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
