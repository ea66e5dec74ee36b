/*
 * Encodes and decodes a kick request whose only data is AllianceMemberIdToKick, stored as protobuf
 * field 1 with SilentOrbit's ProtocolParser. Writes flow from ToBytes or SerializeLengthDelimited
 * through SerializeToBytes into Serialize. Reads come in three stream forms that differ only in
 * where they stop: at end of stream, after a leading varint length, or after a byte count the
 * caller gives. The other overloads create or wrap an instance and hand it to one of these three.
 */
#pragma warning disable 1591

#region Designer generated code

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance {
  
  [global::System.Serializable]
  public class RequestKickPlayerFromAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestKickPlayerFromAllianceNetwork() {
    }
    #region name
    /// <summary>
    /// A fresh instance holds 0, and Serialize writes the field even then, as the two bytes 08 00,
    /// so zero is sent rather than left out.
    /// </summary>
    public int AllianceMemberIdToKick
      {
      get; set;
    }
    #endregion


    #region creation
    /// <summary>
    /// Fills this object from buffer and returns it, not a new one, so a value already set survives
    /// when the buffer has no field 1.
    /// </summary>
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      return RequestKickPlayerFromAllianceNetwork.Deserialize(buffer, this);
    }

    public static RequestKickPlayerFromAllianceNetwork Deserialize(global::System.IO.Stream stream)
    {
      RequestKickPlayerFromAllianceNetwork instance = new RequestKickPlayerFromAllianceNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestKickPlayerFromAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestKickPlayerFromAllianceNetwork instance = new RequestKickPlayerFromAllianceNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestKickPlayerFromAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestKickPlayerFromAllianceNetwork instance = new RequestKickPlayerFromAllianceNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
		
		public static RequestKickPlayerFromAllianceNetwork Deserialize(byte[] buffer)
		{
      RequestKickPlayerFromAllianceNetwork instance = new RequestKickPlayerFromAllianceNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
      	Deserialize(ms, instance);
			return instance;
		}

		public static RequestKickPlayerFromAllianceNetwork Deserialize(byte[] buffer, RequestKickPlayerFromAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Stops only when ReadByte returns -1, so the stream must hold nothing after this message;
		/// an empty stream leaves the instance unchanged.
		/// </summary>
		public static RequestKickPlayerFromAllianceNetwork Deserialize(global::System.IO.Stream stream, RequestKickPlayerFromAllianceNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					default:
						// ReadKey continues from the byte already read to decode the whole key
						// into field number and wire type; field 0 is never valid in protobuf, so
						// it is treated as corrupt input.
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				// Key byte 8 is (1 << 3) | 0, which is field 1 with varint wire type; field 1
				// under any other wire type, such as key 10, falls to default and is skipped.
				case 8: 
						// Truncating the 64-bit varint to its low 32 bits undoes the sign
						// extension done by Serialize: -1 travels as the ten-byte varint of 2^64 -
						// 1 and casts back to -1. A repeated field 1 overwrites the earlier one,
						// so the last one wins.
						instance.AllianceMemberIdToKick = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			return instance;
		}
		

		public static RequestKickPlayerFromAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestKickPlayerFromAllianceNetwork instance)
		{
			// Turns the prefix into an absolute end offset: a prefix byte 03 read at position 0
			// leaves Position at 1, giving limit 4. The stream must support Position.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Ends only at exactly limit; landing beyond it means a field ran past the length
				// the prefix declared.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				case 8: 
						instance.AllianceMemberIdToKick = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			return instance;
		}

		public static RequestKickPlayerFromAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestKickPlayerFromAllianceNetwork instance)
		{
			// Same bounded loop as above, but with no prefix to read; a length of 0 returns at
			// once.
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
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				case 8: 
						instance.AllianceMemberIdToKick = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			return instance;
		}
		#endregion

    #region serializer
    public byte[] ToBytes()
    {
      return SerializeToBytes(this);
    }

    /// <summary>
    /// Writes key 8 and then the value widened to ulong: 300 becomes 08 AC 02, while any negative
    /// value is sign-extended and needs ten varint bytes.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestKickPlayerFromAllianceNetwork instance)
    {
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
					stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceMemberIdToKick);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

		public static byte[] SerializeToBytes(RequestKickPlayerFromAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, RequestKickPlayerFromAllianceNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// This prefix is what DeserializeLengthDelimited consumes; for 300 the full output is
			// 03 08 AC 02.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

  }
	
#endregion

}
