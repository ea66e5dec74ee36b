/*
 * Converts one outpost view record between its properties and the protocol buffers wire format,
 * using the SilentOrbit ProtocolParser helpers for varints, strings, keys and skipping. Every
 * deserialize overload ends in one of three tag loops that differ only in where they stop: at the
 * end of the stream, at a varint length prefix, or at a length the caller gives. Each loop maps a
 * tag to a property and passes an existing nested object to be filled rather than replacing it.
 * Serialize writes fields in ascending field number. It borrows a pooled MemoryStream from
 * ProtocolParser.Stack to measure nested messages and returns it at the end.
 */
namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol
{
    using System;
    using System.IO;
    using SilentOrbit.ProtocolBuffers;

    /// <summary>
    /// Holds one outpost's full view; the property comments give each field's protobuf number and
    /// wire type, which must match the tag bytes used in the three deserialize loops and in
    /// Serialize.
    /// </summary>
    [global::System.Serializable]
    public class DataIOutpostFullViewNetwork : IProtoBuf
    {
        /// <summary>
        /// Leaves every int at 0, ProductionAmount at 0.0 and every reference property null; the
        /// deserializers only assign fields that appear in the input, so absent fields keep these
        /// values.
        /// </summary>
        public DataIOutpostFullViewNetwork()
        {
        }
        
        /// <summary>
        /// Field 1, varint. A negative value is written as its 64-bit sign extension (ten bytes)
        /// and comes back unchanged because reading casts the varint to int, e.g. -1 →
        /// 0xFFFFFFFFFFFFFFFF → -1.
        /// </summary>
        public int EntityId { get; set; }
        
        /// <summary>
        /// Field 2, a length-delimited nested message; it is left out of the output when null.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork Type { get; set; }
        
        /// <summary>
        /// Field 3, a length-delimited nested message; it is left out when null.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork WorldMapObjectType { get; set; }
        
        /// <summary>
        /// Field 4, a length-delimited nested message; it is left out when null.
        /// </summary>
        public Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork Position { get; set; }
        
        /// <summary>
        /// The int properties numbered 5 to 14, all but 7 and 10, are plain varints written on
        /// every Serialize call, zero included, so a reader always receives them.
        /// </summary>
        public int Version { get; set; }
        
        public int SightRadius { get; set; }
        
        /// <summary>
        /// Field 7, a UTF-8 string with a varint length prefix; it is skipped on output when null,
        /// so a fresh reader keeps null rather than getting an empty string.
        /// </summary>
        public string AllianceName { get; set; }
        
        public int AllianceId { get; set; }
        
        public int DefenderHeroId { get; set; }
        
        /// <summary>
        /// Field 10, a UTF-8 string handled like AllianceName.
        /// </summary>
        public string PlayerName { get; set; }
        
        public int OutpostId { get; set; }
        
        public int RemainingOccupationTime { get; set; }
        
        public int KillRewardAmout { get; set; }
        
        public int ProductionPropertyId { get; set; }
        
        /// <summary>
        /// Field 15, wire type 1 (fixed64): tag 121 = 15 &lt;&lt; 3 | 1, followed by the eight
        /// bytes of the double as BinaryWriter and BinaryReader lay them out.
        /// </summary>
        public double ProductionAmount { get; set; }
        
        /// <summary>
        /// Field 16; its key 16 &lt;&lt; 3 = 128 does not fit in one varint byte, so it is written
        /// as 0x80 0x01 and read through the generic key path.
        /// </summary>
        public int Tier { get; set; }
        
        /// <summary>
        /// Field 17; its key 136 is written as 0x88 0x01, like Tier's.
        /// </summary>
        public int OwnerId { get; set; }
        
        /// <summary>
        /// Fills this object from buffer in place and returns it; values already set that are
        /// missing from buffer are kept.
        /// </summary>
        public IProtoBuf ToObject(byte[] buffer)
        {
            return Deserialize(buffer, this);
        }


        /// <summary>
        /// Reads a message that runs to the end of the stream into a fresh instance.
        /// </summary>
        public static DataIOutpostFullViewNetwork Deserialize(Stream stream)
        {
            var instance = new DataIOutpostFullViewNetwork();
            Deserialize(stream, instance);
            return instance;
        }

        /// <summary>
        /// Reads a varint length prefix and then exactly that many bytes, leaving the stream just
        /// after the message, so several messages can be read back to back.
        /// </summary>
        public static DataIOutpostFullViewNetwork DeserializeLengthDelimited(Stream stream)
        {
            var instance = new DataIOutpostFullViewNetwork();
            DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        /// <summary>
        /// Like DeserializeLengthDelimited, but the caller supplies the byte count for framing done
        /// outside the message.
        /// </summary>
        public static DataIOutpostFullViewNetwork DeserializeLength(Stream stream, int length)
        {
            var instance = new DataIOutpostFullViewNetwork();
            DeserializeLength(stream, length, instance);
            return instance;
        }

        /// <summary>
        /// The MemoryStream ends where the buffer ends, so the whole array is treated as one
        /// message.
        /// </summary>
        public static DataIOutpostFullViewNetwork Deserialize(byte[] buffer)
        {
            var instance = new DataIOutpostFullViewNetwork();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Merges into the given instance: scalars present in buffer overwrite, nested messages are
        /// filled in place, and everything absent stays as it was.
        /// </summary>
        public static DataIOutpostFullViewNetwork Deserialize(byte[] buffer, DataIOutpostFullViewNetwork instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads tags until ReadByte returns -1, so any bytes after the message in the same stream
        /// are taken as more fields; nested or concatenated data needs a length-bounded overload.
        /// </summary>
        public static DataIOutpostFullViewNetwork Deserialize(Stream stream, DataIOutpostFullViewNetwork instance)
        {
            // Used only for the fixed64 double in field 15; the varint and string fields read the
            // stream directly.
            BinaryReader br = new BinaryReader(stream);
            int b;
            // Single-byte tags are (field << 3) | wire type for fields 1 to 15, e.g. 8 = field 1
            // varint and 58 = field 7 length-delimited.
            while ((b = stream.ReadByte()) != -1)
                switch (b)
                {
                    case 8:
                        // The varint is read as 64 bits and truncated to int, which undoes the
                        // sign extension used when writing negatives.
                        instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 18:
                        // When Type is already set, the nested bytes go into the same object
                        // instead of replacing it, so a repeated occurrence is merged as protobuf
                        // expects.
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 26:
                        if (instance.WorldMapObjectType == null)
                            instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                        continue;
                    case 34:
                        if (instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    case 40:
                        instance.Version = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 48:
                        instance.SightRadius = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 58:
                        instance.AllianceName = ProtocolParser.ReadString(stream);
                        break;
                    case 64:
                        instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 72:
                        instance.DefenderHeroId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 82:
                        instance.PlayerName = ProtocolParser.ReadString(stream);
                        break;
                    case 88:
                        instance.OutpostId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 96:
                        instance.RemainingOccupationTime = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 104:
                        instance.KillRewardAmout = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 112:
                        instance.ProductionPropertyId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 121:
                        // Tag 121 = field 15 with wire type 1; the next eight bytes are the
                        // double.
                        instance.ProductionAmount = br.ReadDouble();
                        break;
                    default:
                        // Any other first byte starts a multi-byte or unknown key; ReadKey decodes
                        // the rest, e.g. 0x80 0x01 gives field 16 with wire type Varint.
                        Key key = ProtocolParser.ReadKey((byte)b, stream);
                        switch (key.Field)
                        {
                            case 0:
                                // Field 0 is never valid in protobuf, so reaching it means the
                                // reader is out of step with the data.
                                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            case 16:
                                if (key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                    break;
                                // Field 16 is only read here when its key carried the Varint wire
                                // type.
                                instance.Tier = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 17:
                                if (key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                    break;
                                instance.OwnerId = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            default:
                                // Unknown fields are skipped according to their wire type, so data
                                // carrying extra fields can still be read.
                                ProtocolParser.SkipKey(stream, key);
                    break;
                        }
                        continue;
                }
            return instance;
        }

        public static DataIOutpostFullViewNetwork DeserializeLengthDelimited(Stream stream, DataIOutpostFullViewNetwork instance)
        {
            BinaryReader br = new BinaryReader(stream);
            // The prefix gives the body length; adding the position after the prefix turns it into
            // an absolute end, e.g. prefix 10 read with the stream then at 5 gives limit 15.
            // Position must be readable on the stream.
            long limit = ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Stopping exactly at limit is the normal end; being past it means the last field
                // ran over the declared length, and the message is rejected.
                if (stream.Position >= limit)
                if (stream.Position == limit)
                break;
                else
                    throw new ProtocolBufferException("Read past max limit");
                int num = stream.ReadByte();
                // Running out of bytes before limit means the input was cut short.
                if (num == -1)
                    throw new EndOfStreamException();
                // Tag handling here matches Deserialize(Stream, instance) case for case, and only
                // the loop bounds differ, so a new field has to be added to all three loops and to
                // Serialize.
                switch (num)
                {
                    case 8:
                        instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 18:
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 26:
                        if (instance.WorldMapObjectType == null)
                            instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                        continue;
                    case 34:
                        if (instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    case 40:
                        instance.Version = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 48:
                        instance.SightRadius = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 58:
                        instance.AllianceName = ProtocolParser.ReadString(stream);
                        break;
                    case 64:
                        instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 72:
                        instance.DefenderHeroId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 82:
                        instance.PlayerName = ProtocolParser.ReadString(stream);
                        break;
                    case 88:
                        instance.OutpostId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 96:
                        instance.RemainingOccupationTime = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 104:
                        instance.KillRewardAmout = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 112:
                        instance.ProductionPropertyId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 121:
                        instance.ProductionAmount = br.ReadDouble();
                        break;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)num, stream);
                        switch (key.Field)
                        {
                            case 0:
                                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            case 16:
                                if (key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                    break;
                                instance.Tier = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 17:
                                if (key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                    break;
                                instance.OwnerId = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            default:
                                ProtocolParser.SkipKey(stream, key);
                    break;
                        }
                        continue;
                }
            }
            return instance;
        }

        public static DataIOutpostFullViewNetwork DeserializeLength(Stream stream, int length, DataIOutpostFullViewNetwork instance)
        {
            BinaryReader br = new BinaryReader(stream);
            // Unlike DeserializeLengthDelimited there is no prefix to read; the end is the current
            // position plus length.
            long limit = stream.Position + length;
            while (true)
            {
                if (stream.Position >= limit)
                if (stream.Position == limit)
                break;
                else
                    throw new ProtocolBufferException("Read past max limit");
                int num = stream.ReadByte();
                if (num == -1)
                    throw new EndOfStreamException();
                // Same tag table as the other two loops.
                switch (num)
                {
                    case 8:
                        instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 18:
                        if (instance.Type == null)
                            instance.Type = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
                        continue;
                    case 26:
                        if (instance.WorldMapObjectType == null)
                            instance.WorldMapObjectType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DeserializeLengthDelimited(stream, instance.WorldMapObjectType);
                        continue;
                    case 34:
                        if (instance.Position == null)
                            instance.Position = Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream);
                        else
                            Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.DeserializeLengthDelimited(stream, instance.Position);
                        continue;
                    case 40:
                        instance.Version = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 48:
                        instance.SightRadius = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 58:
                        instance.AllianceName = ProtocolParser.ReadString(stream);
                        break;
                    case 64:
                        instance.AllianceId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 72:
                        instance.DefenderHeroId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 82:
                        instance.PlayerName = ProtocolParser.ReadString(stream);
                        break;
                    case 88:
                        instance.OutpostId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 96:
                        instance.RemainingOccupationTime = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 104:
                        instance.KillRewardAmout = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 112:
                        instance.ProductionPropertyId = (int)ProtocolParser.ReadUInt64(stream);
                        break;
                    case 121:
                        instance.ProductionAmount = br.ReadDouble();
                        break;
                    default:
                        Key key = ProtocolParser.ReadKey((byte)num, stream);
                        switch (key.Field)
                        {
                            case 0:
                                throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                            case 16:
                                if (key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                    break;
                                instance.Tier = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            case 17:
                                if (key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                    break;
                                instance.OwnerId = (int)ProtocolParser.ReadUInt64(stream);
                                continue;
                            default:
                                ProtocolParser.SkipKey(stream, key);
                    break;
                        }
                        continue;
                }
            }
            return instance;
        }


        /// <summary>
        /// Produces the same bytes as SerializeToBytes(this), with no length prefix.
        /// </summary>
        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }




        /// <summary>
        /// Writes the message body with no length prefix of its own; scalar fields are always
        /// written, even when zero, while null strings and nested messages are left out.
        /// </summary>
        public static void Serialize(Stream stream, DataIOutpostFullViewNetwork instance)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            // The pooled buffer lets each nested message be serialized first, so its length is
            // known before the prefix is written; it is pushed back at the end of the method.
            MemoryStream ms = ProtocolParser.Stack.Pop();
            stream.WriteByte(8);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
            if (instance.Type != null)
            {
                stream.WriteByte(18);
                // Resetting the length lets the one pooled stream be reused for each nested
                // message in turn.
                ms.SetLength(0L);
                Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.Serialize(ms, instance.Type);
                uint num1 = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, num1);
                // GetBuffer returns the underlying array, which can be longer than the data, so
                // only the first num1 bytes are copied.
                stream.Write(ms.GetBuffer(), 0, (int)num1);
            }
            if (instance.WorldMapObjectType != null)
            {
                stream.WriteByte(26);
                ms.SetLength(0L);
                Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.Serialize(ms, instance.WorldMapObjectType);
                uint num2 = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, num2);
                stream.Write(ms.GetBuffer(), 0, (int)num2);
            }
            if (instance.Position != null)
            {
                stream.WriteByte(34);
                ms.SetLength(0L);
                Gen.Com.Elroria.Warlands.Worldmap.Util.DataHexPointNetwork.Serialize(ms, instance.Position);
                uint num3 = (uint)ms.Length;
                ProtocolParser.WriteUInt32(stream, num3);
                stream.Write(ms.GetBuffer(), 0, (int)num3);
            }
            // Version and SightRadius are written every time; a negative value takes ten bytes as
            // a sign-extended varint.
            stream.WriteByte(40);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Version);
            stream.WriteByte(48);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.SightRadius);
            if (instance.AllianceName != null)
            {
                stream.WriteByte(58);
                // WriteBytes puts the varint byte count before the UTF-8 bytes, which is what
                // ReadString consumes when reading back.
                ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.AllianceName));
            }
            stream.WriteByte(64);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceId);
            stream.WriteByte(72);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.DefenderHeroId);
            if (instance.PlayerName != null)
            {
                stream.WriteByte(82);
                ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
            }
            stream.WriteByte(88);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.OutpostId);
            stream.WriteByte(96);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingOccupationTime);
            stream.WriteByte(104);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.KillRewardAmout);
            stream.WriteByte(112);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ProductionPropertyId);
            stream.WriteByte(121);
            // Eight bytes follow the 121 tag, matching br.ReadDouble in the readers.
            bw.Write(instance.ProductionAmount);
            // Two-byte key for field 16: 128 needs eight bits, so its low seven bits (0) go out
            // with the continuation bit as 0x80 and the remaining 1 follows.
            stream.WriteByte(128);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Tier);
            // Same for field 17: the low seven bits of 136 are 8, sent with the continuation bit
            // as 0x88, then 136 >> 7 = 1.
            stream.WriteByte(136);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.OwnerId);
            // Returns the borrowed buffer to the pool for the next Serialize call.
            ProtocolParser.Stack.Push(ms);
        }
        
        /// <summary>
        /// Serializes into a fresh MemoryStream; ToArray copies just the written bytes, not the
        /// spare capacity.
        /// </summary>
        public static byte[] SerializeToBytes(DataIOutpostFullViewNetwork instance)
        {
            using (var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
        
        /// <summary>
        /// Serializes fully first because the length prefix must come before the body; the output
        /// is what DeserializeLengthDelimited expects.
        /// </summary>
        public static void SerializeLengthDelimited(Stream stream, DataIOutpostFullViewNetwork instance)
        {
            byte[] data = SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)data.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
