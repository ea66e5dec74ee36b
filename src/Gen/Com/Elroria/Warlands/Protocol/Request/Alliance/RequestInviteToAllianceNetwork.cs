/*
 * Serializes an invite request carrying one integer, InvitedPlayerId, as protobuf field 1 in
 * varint form, and parses it back. Each public read entry point ends up in one of three loops over
 * a Stream. These are bounded by end of stream, by a varint length read first, or by a length the
 * caller passes. Writing always produces the key byte 8 followed by the value.
 */
#pragma warning disable 1591

#region Designer generated code

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Alliance {
  
  [global::System.Serializable]
  public class RequestInviteToAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestInviteToAllianceNetwork() {
    }
    #region name
    /// <summary>
    /// Stored on the wire as a varint of the value cast to ulong, so a negative id costs ten bytes
    /// and zero costs one.
    /// </summary>
    public int InvitedPlayerId
      {
      get; set;
    }
    #endregion


    #region creation
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      // Reuses this object as the target; the returned reference is this, and a field the buffer
      // omits keeps its earlier value.
      return RequestInviteToAllianceNetwork.Deserialize(buffer, this);
    }

    public static RequestInviteToAllianceNetwork Deserialize(global::System.IO.Stream stream)
    {
      RequestInviteToAllianceNetwork instance = new RequestInviteToAllianceNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestInviteToAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestInviteToAllianceNetwork instance = new RequestInviteToAllianceNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestInviteToAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestInviteToAllianceNetwork instance = new RequestInviteToAllianceNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
		
		/// <summary>
		/// Wraps the array in a MemoryStream that is disposed after parsing; the whole array is
		/// taken as one message with no length prefix.
		/// </summary>
		public static RequestInviteToAllianceNetwork Deserialize(byte[] buffer)
		{
      RequestInviteToAllianceNetwork instance = new RequestInviteToAllianceNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
      	Deserialize(ms, instance);
			return instance;
		}

		public static RequestInviteToAllianceNetwork Deserialize(byte[] buffer, RequestInviteToAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads key after key until the stream is exhausted; there is no length bound, so any
		/// bytes after the message are parsed as more fields.
		/// </summary>
		public static RequestInviteToAllianceNetwork Deserialize(global::System.IO.Stream stream, RequestInviteToAllianceNetwork instance)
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
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						// Skipping unknown fields by wire type lets input with additional fields
						// still decode; only field 1 as a varint is kept.
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				case 8: 
						// Keeps the low 32 bits of the varint, so a value outside the int range
						// wraps. If field 1 appears twice, the second value remains.
						instance.InvitedPlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			return instance;
		}
		

		public static RequestInviteToAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestInviteToAllianceNetwork instance)
		{
			// Reads the body length, and the loop then runs until Position reaches the position
			// after the prefix plus that length. Example: input 02 08 05 gives limit 3; after 08
			// and 05 Position is 3, the loop ends, and InvitedPlayerId is 5.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Equal means the body was consumed exactly; greater means the last field's
					// bytes crossed the declared end, which is rejected.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Data ending before the declared length is an error here, whereas the unbounded
				// form treats end of stream as success.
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
						instance.InvitedPlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			return instance;
		}

		public static RequestInviteToAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestInviteToAllianceNetwork instance)
		{
			// The caller already knows the length, so limit starts from the current position with
			// no prefix read; length 0 yields the untouched instance.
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
						instance.InvitedPlayerId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
    /// Always emits the field, with no check for a default value; for 5 the bytes are 08 05.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestInviteToAllianceNetwork instance)
    {
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
					stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.InvitedPlayerId);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

		public static byte[] SerializeToBytes(RequestInviteToAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Builds the body first because its byte count must be written as a varint ahead of it;
		/// for 5 the stream receives 02 08 05.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, RequestInviteToAllianceNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

  }
	
#endregion

}
