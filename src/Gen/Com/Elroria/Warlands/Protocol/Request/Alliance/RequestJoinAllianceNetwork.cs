/*
 * Maps a join-alliance request holding one integer, AllianceToJoinId, to protobuf bytes and back.
 * Serialize writes key 8 and a varint. SerializeToBytes collects that in memory, and
 * SerializeLengthDelimited prefixes it with its length. The Deserialize family reads field 1 from
 * a Stream, ending at end of stream, after a varint length prefix, or after a supplied length, and
 * skips any other fields.
 */
#pragma warning disable 1591

#region Designer generated code

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Alliance {
  
  [global::System.Serializable]
  public class RequestJoinAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestJoinAllianceNetwork() {
    }
    #region name
    /// <summary>
    /// Stays 0 when the input has no field 1; the parsers never reset it on their own.
    /// </summary>
    public int AllianceToJoinId
      {
      get; set;
    }
    #endregion


    #region creation
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      // Because this instance is passed as the target, calling ToObject on a reused object
      // overlays new input on its old values.
      return RequestJoinAllianceNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// A new instance is used, so an absent field 1 simply leaves AllianceToJoinId at 0.
    /// </summary>
    public static RequestJoinAllianceNetwork Deserialize(global::System.IO.Stream stream)
    {
      RequestJoinAllianceNetwork instance = new RequestJoinAllianceNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestJoinAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestJoinAllianceNetwork instance = new RequestJoinAllianceNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    /// <summary>
    /// length is the number of bytes this message occupies from the current position; for
    /// well-formed input nothing beyond them is read.
    /// </summary>
    public static RequestJoinAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestJoinAllianceNetwork instance = new RequestJoinAllianceNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
		
		public static RequestJoinAllianceNetwork Deserialize(byte[] buffer)
		{
      RequestJoinAllianceNetwork instance = new RequestJoinAllianceNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
      	Deserialize(ms, instance);
			return instance;
		}

		public static RequestJoinAllianceNetwork Deserialize(byte[] buffer, RequestJoinAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// End of stream is the only normal exit, so this suits a stream or array holding exactly
		/// one message.
		/// </summary>
		public static RequestJoinAllianceNetwork Deserialize(global::System.IO.Stream stream, RequestJoinAllianceNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					default:
						global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						// A zero field number cannot occur in valid protobuf, so it signals
						// misaligned or damaged bytes.
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				// Matches only the single key byte 8, which is field 1 as a varint; a multi-byte
				// key or a different wire type goes through ReadKey and is skipped.
				case 8: 
						// Read as UInt64 and cast down, so a negative id written by Serialize
						// comes back intact.
						instance.AllianceToJoinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			return instance;
		}
		

		public static RequestJoinAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestJoinAllianceNetwork instance)
		{
			// A one-byte prefix read at position p ends at p plus 1 plus the length: prefix 03 at
			// position 10 gives limit 14.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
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
						instance.AllianceToJoinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			return instance;
		}

		public static RequestJoinAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestJoinAllianceNetwork instance)
		{
			// Unlike DeserializeLengthDelimited, no bytes are consumed for the length: with
			// Position 5 and length 3 the loop must finish at exactly 8, and reaching end of
			// stream first throws EndOfStreamException.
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
						instance.AllianceToJoinId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

    public static void Serialize(global::System.IO.Stream stream, RequestJoinAllianceNetwork instance)
    {
			// The field is written every time, so even 0 costs two bytes, 08 00; 150 gives 08 96
			// 01.
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
					stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.AllianceToJoinId);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

		public static byte[] SerializeToBytes(RequestJoinAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, not the MemoryStream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, RequestJoinAllianceNetwork instance)
		{
			// Serializing into a buffer first is what makes the exact length available for the
			// prefix.
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

  }
	
#endregion

}
