/*
 * Carries one buff's synchronisation data as a protocol buffer message with nine fields. Eight are
 * varint integers, one of which (ScopeIds, field 8) is repeated, and one is a 64-bit double
 * (Value, field 3). The three stream readers share one field switch and differ in where they stop,
 * and the allocating and byte-array overloads delegate to them. Serialize writes each scalar field
 * in field-number order plus one entry per ScopeIds element, and SerializeToBytes and
 * SerializeLengthDelimited build on it. The double goes through a BinaryReader or BinaryWriter
 * over the same stream, while every other field uses the parser's varint routines directly.
 */
#pragma warning disable 1591, 0612, 0618

namespace Gen.Com.Elroria.Warlands.Protocol.Data.Buff
{

	#region Messages

	[System.Serializable]
	public class DataBuffSynchronisationDataNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{

		public DataBuffSynchronisationDataNetwork() {}

        public int BuffId { get; set; }

        public int CalculationPosition { get; set; }

        /// <summary>
        /// Sent as field 3 with wire type 1, as eight little-endian bytes, not as a varint.
        /// </summary>
        public double Value { get; set; }

        public int StartsInSeconds { get; set; }

        public int EndingInSeconds { get; set; }

        public int PropertyId { get; set; }

        public int SourceObjectId { get; set; }

        /// <summary>
        /// Repeated field 8: each decoded entry is appended, never replaced, and a null list
        /// serializes as no entries.
        /// </summary>
        public System.Collections.Generic.List<int> ScopeIds { get; set; }

        public int BuffLinkOperationId { get; set; }

        /// <summary>
        /// Decodes into this instance, so ScopeIds entries from the buffer are added after any
        /// already in the list, and scalar fields absent from the buffer keep their current values.
        /// </summary>
        public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        public static DataBuffSynchronisationDataNetwork Deserialize(System.IO.Stream stream)
		{
            DataBuffSynchronisationDataNetwork newObject = new DataBuffSynchronisationDataNetwork();
			Deserialize(stream, newObject);
			return newObject;
		}
        public static DataBuffSynchronisationDataNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            DataBuffSynchronisationDataNetwork newObject = new DataBuffSynchronisationDataNetwork();
            DeserializeLengthDelimited(stream, newObject);
            return newObject;
        }
        public static DataBuffSynchronisationDataNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            DataBuffSynchronisationDataNetwork newObject = new DataBuffSynchronisationDataNetwork();
            DeserializeLength(stream, length, newObject);
            return newObject;
        }
		
		public static DataBuffSynchronisationDataNetwork Deserialize(byte[] buffer)
        {
            DataBuffSynchronisationDataNetwork instance = new DataBuffSynchronisationDataNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
		}

        public static DataBuffSynchronisationDataNetwork Deserialize(byte[] buffer, DataBuffSynchronisationDataNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// The BinaryReader wraps the same stream so that Value can be read as an eight-byte double
        /// between direct ReadByte and varint reads. ReadDouble takes exactly those eight bytes, so
        /// the stream Position stays in step. ScopeIds is created here when null so the repeated
        /// case can append without a check.
        /// </summary>
        public static DataBuffSynchronisationDataNetwork Deserialize(System.IO.Stream stream, DataBuffSynchronisationDataNetwork instance)
		{
			var binaryReader = new System.IO.BinaryReader(stream);
            if(instance.ScopeIds == null)
                instance.ScopeIds = new System.Collections.Generic.List<int>();
			while (true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
                    // Keys are one-byte tags built as field << 3 | wire type. 8, 16, 32, 40, 48,
                    // 56, 64 and 72 are fields 1, 2, 4, 5, 6, 7, 8 and 9 as varints, and 25 is
                    // field 3 (3 << 3 | 1) as a fixed 64-bit value.
                    case 8:
                        // The 64-bit varint is cut to int, keeping the low 32 bits. A negative int
                        // such as -5, which Serialize writes as 2^64 - 5, therefore reads back as
                        // -5.
                        instance.BuffId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 16:
                        instance.CalculationPosition = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 25:
                        instance.Value = binaryReader.ReadDouble(); break;
                    case 32:
                        instance.StartsInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 40:
                        instance.EndingInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 48:
                        instance.PropertyId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 56:
                        instance.SourceObjectId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 64:
                        // Each occurrence adds one element, so three key-64 entries holding 4, 7
                        // and 4 give ScopeIds [4, 7, 4], with order and duplicates kept. A packed
                        // list under key 66 (field 8, wire type 2) does not match here and goes to
                        // the default case to be skipped.
                        instance.ScopeIds.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream)); break;
                    case 72:
                        instance.BuffLinkOperationId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    default:
                        // Unknown fields, and known fields with another wire type, are decoded as
                        // a full key and skipped by wire type. Field 0 throws.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint tryFieldId = key.Field;switch (tryFieldId)
                        {
                            default:
                                if (tryFieldId == 0) throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        break;
				}
			}
			
			return instance;
		}

        /// <summary>
        /// Stops at the position given by the leading varint length plus the Position after that
        /// prefix, so the stream must report Position.
        /// </summary>
        public static DataBuffSynchronisationDataNetwork DeserializeLengthDelimited(System.IO.Stream stream, DataBuffSynchronisationDataNetwork instance)
        {
            var binaryReader = new System.IO.BinaryReader(stream);
            if(instance.ScopeIds == null)
                instance.ScopeIds = new System.Collections.Generic.List<int>();
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Arriving exactly at the limit ends the message, and going past it throws. End of
                // stream before the limit throws EndOfStreamException.
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.BuffId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 16:
                        instance.CalculationPosition = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 25:
                        instance.Value = binaryReader.ReadDouble(); break;
                    case 32:
                        instance.StartsInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 40:
                        instance.EndingInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 48:
                        instance.PropertyId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 56:
                        instance.SourceObjectId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 64:
                        instance.ScopeIds.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream)); break;
                    case 72:
                        instance.BuffLinkOperationId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint tryFieldId = key.Field;switch (tryFieldId)
                        {
                            default:
                                if (tryFieldId == 0) throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        break;
                }
            }

            return instance;
        }

        /// <summary>
        /// Same bounded parse, with the byte count given by the caller and no prefix read. A length
        /// of 0 returns with only the ScopeIds list ensured.
        /// </summary>
        public static DataBuffSynchronisationDataNetwork DeserializeLength(System.IO.Stream stream, int length, DataBuffSynchronisationDataNetwork instance)
        {
            var binaryReader = new System.IO.BinaryReader(stream);
            if(instance.ScopeIds == null)
                instance.ScopeIds = new System.Collections.Generic.List<int>();
            long limit = stream.Position + length;
            while (true)
            {
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.BuffId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 16:
                        instance.CalculationPosition = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 25:
                        instance.Value = binaryReader.ReadDouble(); break;
                    case 32:
                        instance.StartsInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 40:
                        instance.EndingInSeconds = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 48:
                        instance.PropertyId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 56:
                        instance.SourceObjectId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    case 64:
                        instance.ScopeIds.Add((int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream)); break;
                    case 72:
                        instance.BuffLinkOperationId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream); break;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint tryFieldId = key.Field;switch (tryFieldId)
                        {
                            default:
                                if (tryFieldId == 0) throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        break;
                }
            }

            return instance;
        }

        public byte[] ToBytes() { return SerializeToBytes(this); }

		/// <summary>
		/// The BinaryWriter shares the stream so the double can be written between direct WriteByte
		/// and varint calls. It passes Value's eight bytes straight through, so the bytes from both
		/// writers land in order.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, DataBuffSynchronisationDataNetwork instance)
		{
			var binaryWriter = new System.IO.BinaryWriter(stream);
			System.IO.MemoryStream memoryStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            // Each scalar field is written even when zero. A fresh instance with null ScopeIds
            // gives 7 varint fields of 2 bytes each plus 9 bytes for Value, 23 bytes in all.
            stream.WriteByte(8);
            // The cast to ulong sign-extends negative ints, so -1 becomes 2^64 - 1 and takes ten
            // varint bytes.
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuffId);
			
            stream.WriteByte(16);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.CalculationPosition);
			
            stream.WriteByte(25);
			binaryWriter.Write(instance.Value);
			
            stream.WriteByte(32);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.StartsInSeconds);
			
            stream.WriteByte(40);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EndingInSeconds);
			
            stream.WriteByte(48);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.PropertyId);
			
            stream.WriteByte(56);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.SourceObjectId);
			
            // Each element is written as its own key-and-varint pair, in list order. An empty or
            // null list writes nothing for field 8 and reads back as an empty list.
            if(instance.ScopeIds != null)
            {
                foreach(var element in instance.ScopeIds)
                {
                    stream.WriteByte(64);
                    SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)element);
                }
            }
			
            stream.WriteByte(72);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.BuffLinkOperationId);
			
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memoryStream);
		}
		
		/// <summary>
		/// Returns the message body alone; for the fresh instance above, the array is 23 bytes
		/// long.
		/// </summary>
		public static byte[] SerializeToBytes(DataBuffSynchronisationDataNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        /// <summary>
        /// The length prefix needs the finished body size, so the body is built in full before
        /// anything is written. For the 23-byte body, the prefix is the single byte 23.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, DataBuffSynchronisationDataNetwork instance)
        {
            byte[] protoBytes = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
            stream.Write(protoBytes, 0, protoBytes.Length);
        }
	}
	#endregion
	
}

#pragma warning restore 1591, 0612, 0618
