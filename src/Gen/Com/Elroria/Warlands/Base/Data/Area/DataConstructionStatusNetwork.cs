/*
 * Carries one construction status as a protocol buffer message with a single field: field 1, a
 * varint holding a DataConstructionStatusType. The static Deserialize overloads either create an
 * instance or fill a given one, and all of them lead into three stream readers. The readers differ
 * only in where they stop: at end of stream, after a varint length prefix, or after a byte count
 * the caller gives. Serialize writes the key and value to a stream, SerializeToBytes runs it over
 * a MemoryStream, and SerializeLengthDelimited puts the array's length in front. ToObject and
 * ToBytes reach the same paths through the IProtoBuf instance.
 */
#pragma warning disable 1591, 0612, 0618

namespace Gen.Com.Elroria.Warlands.Base.Data.Area
{

	#region Messages
    
	[System.Serializable]
	public class DataConstructionStatusNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{

		public DataConstructionStatusNetwork() {}
		/// <summary>
		/// Defaults to READY, the zero member, so a message with no field 1 decodes to READY on a
		/// fresh instance. Any number read off the wire is cast in as it is, so a value such as 9
		/// is kept even though no member is named for it.
		/// </summary>
		public DataConstructionStatusNetwork.DataConstructionStatusType Value { get; set; }
		public enum DataConstructionStatusType
		{
		READY = 0,
		BUILD_IN_PROGRESS = 1,
		UPGRADE_IN_PROGRESS = 2,
		REPAIR_IN_PROGRESS = 3,
		DEMOLISH_IN_PROGRESS = 4,
		DEMOLISHED = 5
		}
		/// <summary>
		/// Fills this instance rather than a new one, so a buffer without field 1 leaves the
		/// current Value in place.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        public static DataConstructionStatusNetwork Deserialize(System.IO.Stream stream)
		{
            DataConstructionStatusNetwork newObject = new DataConstructionStatusNetwork();
			Deserialize(stream, newObject);
			return newObject;
		}
        public static DataConstructionStatusNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            DataConstructionStatusNetwork newObject = new DataConstructionStatusNetwork();
            DeserializeLengthDelimited(stream, newObject);
            return newObject;
        }
        public static DataConstructionStatusNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            DataConstructionStatusNetwork newObject = new DataConstructionStatusNetwork();
            DeserializeLength(stream, length, newObject);
            return newObject;
        }
		
		public static DataConstructionStatusNetwork Deserialize(byte[] buffer)
        {
            DataConstructionStatusNetwork instance = new DataConstructionStatusNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
		}

        public static DataConstructionStatusNetwork Deserialize(byte[] buffer, DataConstructionStatusNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Reads until ReadByte returns -1, so it takes everything left on the stream. Key byte 8
        /// is field 1 with wire type 0 (1 &lt;&lt; 3 | 0). If the field appears more than once, the
        /// last value wins.
        /// </summary>
        public static DataConstructionStatusNetwork Deserialize(System.IO.Stream stream, DataConstructionStatusNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
                    case 8:
                        instance.Value = (DataConstructionStatusNetwork.DataConstructionStatusType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        // Any other key, including a multi-byte one, is decoded in full so that
                        // its value can be skipped by wire type. Field 0 is never valid and stops
                        // the read with an exception.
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
        /// The varint prefix gives the body length, and adding the current Position turns it into
        /// an absolute end, so the stream must support Position. Example: bytes 2, 8, 3 at offset 0
        /// give prefix 2 and limit 1 + 2 = 3. The loop then reads key 8 and value 3, which leaves
        /// Position at 3 and Value as REPAIR_IN_PROGRESS.
        /// </summary>
        public static DataConstructionStatusNetwork DeserializeLengthDelimited(System.IO.Stream stream, DataConstructionStatusNetwork instance)
        {
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // Landing exactly on the limit ends the message. Going past it means a field ran
                // over the declared length. Running out of bytes before the limit is an
                // end-of-stream error, not a normal finish.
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
                        instance.Value = (DataConstructionStatusNetwork.DataConstructionStatusType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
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
        /// Same bounded loop as the length-delimited reader, but the caller gives the length, so no
        /// prefix is read first.
        /// </summary>
        public static DataConstructionStatusNetwork DeserializeLength(System.IO.Stream stream, int length, DataConstructionStatusNetwork instance)
        {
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
                        instance.Value = (DataConstructionStatusNetwork.DataConstructionStatusType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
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
		/// Always writes field 1, even for READY, so the smallest output is the two bytes 8, 0. The
		/// enum is widened to ulong and written as a varint.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, DataConstructionStatusNetwork instance)
		{
			System.IO.MemoryStream memoryStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memoryStream);
		}
		
		public static byte[] SerializeToBytes(DataConstructionStatusNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        /// <summary>
        /// The body is built in full first because its length has to be written before it.
        /// DEMOLISHED gives the body 8, 5 and the output 2, 8, 5.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, DataConstructionStatusNetwork instance)
        {
            byte[] protoBytes = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
            stream.Write(protoBytes, 0, protoBytes.Length);
        }
	}
	#endregion
	
}

#pragma warning restore 1591, 0612, 0618
