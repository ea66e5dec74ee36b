/*
 * Reads and writes a three-field request in the protocol buffers wire format: AreaId as field 1,
 * BuildingId as field 2 and DirectSkip as field 3, all encoded as varints. The static Deserialize
 * overloads either create a new instance or fill one you pass in. All of them end in one of three
 * decode loops, which differ only in where they stop: at the end of the stream, at a varint length
 * prefix read first, or at a length the caller gives. Serialize writes all three fields.
 * SerializeLengthDelimited adds a size prefix so that DeserializeLengthDelimited can find where
 * the message ends in a shared stream.
 */
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Area
{
    using System;
    using System.IO;

    [global::System.Serializable]
    public class RequestUpgradeWallNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
    {
        public RequestUpgradeWallNetwork() {}

        public int AreaId { get; set; }

        public int BuildingId { get; set; }

        public bool DirectSkip { get; set; }

        /// <summary>
        /// Fills this object instead of a new one, so any field missing from the buffer keeps the
        /// value it already had.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestUpgradeWallNetwork.Deserialize(buffer, this); }
        
        public static RequestUpgradeWallNetwork Deserialize(Stream stream)
        {
            RequestUpgradeWallNetwork instance = new RequestUpgradeWallNetwork();
            RequestUpgradeWallNetwork.Deserialize(stream, instance);
            return instance;
        }

        public static RequestUpgradeWallNetwork DeserializeLengthDelimited(Stream stream)
        {
            RequestUpgradeWallNetwork instance = new RequestUpgradeWallNetwork();
            RequestUpgradeWallNetwork.DeserializeLengthDelimited(stream, instance);
            return instance;
        }

        public static RequestUpgradeWallNetwork DeserializeLength(Stream stream, int length)
        {
            RequestUpgradeWallNetwork instance = new RequestUpgradeWallNetwork();
            RequestUpgradeWallNetwork.DeserializeLength(stream, length, instance);
            return instance;
        }

        public static RequestUpgradeWallNetwork Deserialize(byte[] buffer)
        {
            RequestUpgradeWallNetwork instance = new RequestUpgradeWallNetwork();
            // The whole buffer is treated as one message, because the stream overload reads until
            // the MemoryStream runs out.
            using(var ms = new MemoryStream(buffer))
				RequestUpgradeWallNetwork.Deserialize(ms, instance);
            return instance;
        }

        public static RequestUpgradeWallNetwork Deserialize(byte[] buffer, RequestUpgradeWallNetwork instance)
        {
            using(var ms = new MemoryStream(buffer))
				RequestUpgradeWallNetwork.Deserialize(ms, instance);
            return instance;
        }

		/// <summary>
		/// Reads tags until ReadByte returns -1, so it uses up the rest of the stream and does not
		/// suit a stream where other data follows. If a field appears twice, the last value wins;
		/// fields that never appear keep the instance's current value.
		/// </summary>
		public static RequestUpgradeWallNetwork Deserialize(Stream stream, RequestUpgradeWallNetwork instance)
        {
            while (true)
            {
                int num = stream.ReadByte();
                if(num == -1)
                {
                    break;
                }
                // Each case matches a whole one-byte tag, (field number << 3) | wire type: 8, 16
                // and 24 are fields 1, 2 and 3 with wire type 0 (varint).
                switch(num)
                {
                    case 8:
                    {
                        // The varint is read as 64 bits and cast down. A negative AreaId is
                        // written sign-extended, so -1 is sent as ten bytes with all 64 bits set
                        // and comes back as -1.
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.DirectSkip = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
                        continue;
                    }
                    default:
                    {
                        // Any other tag byte lands here and its payload is skipped. That includes
                        // a known field sent with another wire type, such as 10 (field 1, wire
                        // type 2). The key may run on into further bytes. Unknown fields from a
                        // newer sender therefore do not stop the parse.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)num, stream);
                        uint field = key.Field;
                        // Field number 0 is not valid in the format, so reaching it means the
                        // reader is out of step with the data.
                        if(field == 0)
                            throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                        SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                        continue;
                    }
                }
            }

            return instance;
        }

        public static RequestUpgradeWallNetwork DeserializeLengthDelimited(Stream stream, RequestUpgradeWallNetwork instance)
        {
            // The prefix counts only the bytes after it, so it is turned into an absolute end
            // position: a prefix of 6 read with Position then at 1 gives an end of 7. The stream
            // must support Position.
            long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            length += stream.Position;
            while(stream.Position < length)
            {
                int num = stream.ReadByte();
                if(num == -1)
                    throw new EndOfStreamException();
                switch(num)
                {
                    case 8:
                    {
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.DirectSkip = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
            // Values are always read whole, so one that straddles the end leaves Position past it,
            // and the message is rejected.
            if(stream.Position != length)
                throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");

            return instance;
        }

        public static RequestUpgradeWallNetwork DeserializeLength(Stream stream, int length, RequestUpgradeWallNetwork instance)
        {
            // Works like the length-delimited form, but the caller gives the byte count and no
            // prefix is read.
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
                        instance.AreaId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 16:
                    {
                        instance.BuildingId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        continue;
                    }
                    case 24:
                    {
                        instance.DirectSkip = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadBool(stream);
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
		/// Writes every field even when it is zero or false. AreaId 5, BuildingId 300 and
		/// DirectSkip true give 08 05 10 AC 02 18 01; the value 300 needs two varint bytes.
		/// </summary>
		public static void Serialize(Stream stream, RequestUpgradeWallNetwork instance)
        {
            MemoryStream destination = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildingId);

            stream.WriteByte(24);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBool(stream, instance.DirectSkip);

            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(destination);
        }

        public static byte[] SerializeToBytes(RequestUpgradeWallNetwork instance)
        {
            using(var ms = new MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }

        public static void SerializeLengthDelimited(Stream stream, RequestUpgradeWallNetwork instance)
        {
            // The message is serialized into a buffer first, because its length must be written
            // before its bytes.
            byte[] buffer = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
        }
    }
}
