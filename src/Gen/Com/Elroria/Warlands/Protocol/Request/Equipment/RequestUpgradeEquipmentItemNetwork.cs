/*
 * Encodes and decodes a five-field request in the protocol buffers wire format. ItemId, HeroId and
 * OutfitId are fields 1 to 3 and hold varint integers; Equipped and Premium are fields 4 and 5 and
 * hold varint booleans. Every Deserialize overload, whether it takes a stream or a byte array, new
 * or existing instance, passes the work to one of three loops. Those loops stop at the end of the
 * stream, at an embedded varint length prefix, or at a caller-given length. On output, Serialize
 * writes the five tag/value pairs in field order. SerializeLengthDelimited puts the byte count in
 * front, which DeserializeLengthDelimited expects when it reads the message back.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Equipment
{
    using System;
    using System.IO;

    [global::System.Serializable]
    public class RequestUpgradeEquipmentItemNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestUpgradeEquipmentItemNetwork() {}

        public int ItemId { get; set; }

        public int HeroId { get; set; }

        public int OutfitId { get; set; }

        public bool Equipped { get; set; }

        public bool Premium { get; set; }

        /// <summary>
        /// Decodes into this instance and returns it. Fields the buffer leaves out keep their
        /// current values instead of being reset.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestUpgradeEquipmentItemNetwork.Deserialize(buffer, this); }
        
        public static RequestUpgradeEquipmentItemNetwork Deserialize(Stream stream)
        {
            RequestUpgradeEquipmentItemNetwork instance = new RequestUpgradeEquipmentItemNetwork();
            RequestUpgradeEquipmentItemNetwork.Deserialize(stream, instance);
            return instance;
        }

        public static RequestUpgradeEquipmentItemNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestUpgradeEquipmentItemNetwork instance = new RequestUpgradeEquipmentItemNetwork();
            RequestUpgradeEquipmentItemNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestUpgradeEquipmentItemNetwork DeserializeLength(Stream stream, int length)
        {
            RequestUpgradeEquipmentItemNetwork instance = new RequestUpgradeEquipmentItemNetwork();
            RequestUpgradeEquipmentItemNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestUpgradeEquipmentItemNetwork Deserialize(byte[] buffer)
        {
            RequestUpgradeEquipmentItemNetwork instance = new RequestUpgradeEquipmentItemNetwork();
            using(var ms = new MemoryStream(buffer))
				RequestUpgradeEquipmentItemNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestUpgradeEquipmentItemNetwork Deserialize(byte[] buffer, RequestUpgradeEquipmentItemNetwork instance)
        {
            // The buffer must hold exactly one message with no length prefix, because decoding
            // continues to its last byte.
            using(var ms = new MemoryStream(buffer))
				RequestUpgradeEquipmentItemNetwork.Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Loops until the stream is exhausted, so any bytes after the message would be read as
		/// more fields. Repeated fields overwrite earlier values, and absent fields leave the
		/// instance unchanged.
		/// </summary>
		public static RequestUpgradeEquipmentItemNetwork Deserialize(Stream stream, RequestUpgradeEquipmentItemNetwork instance)
        {
            while (true)
            {
                int num = stream.ReadByte();
                if(num == -1)
                {
                    break;
                }
                // Tag bytes are (field number << 3) | wire type with wire type 0: 8, 16 and 24 are
                // the three ids, and 32 and 40 are the two flags.
                switch(num)
                {
                    case 8:
                    {
                        // The value is read as an unsigned 64-bit varint and truncated to int.
                        // This reverses the sign-extending cast in Serialize, so a negative id
                        // such as -1 round-trips.
                        instance.ItemId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.OutfitId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        // A flag is a one-byte varint, where 0 is false and 1 is true.
                        instance.Equipped = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.Premium = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    default:
                    {
                        // Tags not listed above, such as an unknown field number or a listed field
                        // with an unexpected wire type, are decoded as a full key and their
                        // payload is skipped. This keeps the parse aligned with the next field.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        // A zero field number cannot occur in valid data, so the stream is treated
                        // as corrupt.
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }

        public static RequestUpgradeEquipmentItemNetwork DeserializeLengthDelimited(Stream stream, RequestUpgradeEquipmentItemNetwork instance)
        {
            // The varint prefix is added to the current position to get the absolute end. For
            // example, prefix 10 read with Position at 1 gives an end of 11. A prefix of 0 reads
            // nothing and returns the instance unchanged.
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int num = stream.ReadByte();
                // The stream ended before the position the prefix promised.
                if(num == -1)
                    throw new EndOfStreamException();
                switch(num)
                {
                    case 8:
                    {
                        instance.ItemId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.OutfitId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.Equipped = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.Premium = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    default:
                    {
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }
            // Each value is consumed in full even if it crosses the stated end. A message whose
            // last field overruns leaves Position beyond the end and is rejected here.
            if(stream.Position != length)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }

        public static RequestUpgradeEquipmentItemNetwork DeserializeLength(Stream stream, int length, RequestUpgradeEquipmentItemNetwork instance)
        {
            // The caller supplies the byte count directly. A negative length gives an end before
            // Position, so the loop is skipped and the check below throws.
            long length3 = stream.Position + (long)length;

            while(stream.Position < length3)
            {
                int num = stream.ReadByte();
                if(num == -1)
                    throw new System.IO.EndOfStreamException();
                switch(num)
                {
                    case 8:
                    {
                        instance.ItemId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.HeroId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.OutfitId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 32:
                    {
                        instance.Equipped = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    case 40:
                    {
                        instance.Premium = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    default:
                    {
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }
            if(stream.Position != length3)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }

        public byte[] ToBytes()
        {
            return SerializeToBytes(this);
        }

		/// <summary>
		/// Fields are written in field order with no check for defaults, so even an all-zero
		/// request takes ten bytes. ItemId 1, HeroId 2, OutfitId 0, Equipped false and Premium true
		/// give 08 01 10 02 18 00 20 00 28 01.
		/// </summary>
		public static void Serialize(Stream stream, RequestUpgradeEquipmentItemNetwork instance)
        {
            MemoryStream destination = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            stream.WriteByte(8);
            // Casting a negative int to ulong sign-extends it, so such an id takes the maximum ten
            // varint bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemId);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.HeroId);
            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.OutfitId);

            // Each flag is written as a single varint byte, 1 for true and 0 for false.
            stream.WriteByte(32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Equipped);

            stream.WriteByte(40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.Premium);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(destination);
        }

        public static byte[] SerializeToBytes(RequestUpgradeEquipmentItemNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                // ToArray copies only the bytes written, so the array length equals the encoded
                // message size.
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, RequestUpgradeEquipmentItemNetwork instance)
        {
            // The body is encoded first, because its length has to go on the stream ahead of it.
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
