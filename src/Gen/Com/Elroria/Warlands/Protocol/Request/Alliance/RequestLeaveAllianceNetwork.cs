/*
 * Handles a leave-alliance request that carries no fields, so its encoding is empty. Serialize
 * writes nothing, SerializeToBytes therefore returns a zero-length array, and
 * SerializeLengthDelimited sends just the length byte 00. The read methods only walk the input.
 * Each key found must have a nonzero field number and is skipped, and the instance is returned
 * unchanged.
 */
#pragma warning disable 1591

#region Designer generated code

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Alliance {
  
  [global::System.Serializable]
  public class RequestLeaveAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestLeaveAllianceNetwork() {
    }
    #region creation
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      // Returns this after parsing; with no properties to fill, parsing only checks that the
      // buffer is well formed.
      return RequestLeaveAllianceNetwork.Deserialize(buffer, this);
    }

    /// <summary>
    /// Any stream content is accepted as long as every key has a nonzero field number and its value
    /// can be skipped.
    /// </summary>
    public static RequestLeaveAllianceNetwork Deserialize(global::System.IO.Stream stream)
    {
      RequestLeaveAllianceNetwork instance = new RequestLeaveAllianceNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestLeaveAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestLeaveAllianceNetwork instance = new RequestLeaveAllianceNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestLeaveAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestLeaveAllianceNetwork instance = new RequestLeaveAllianceNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
		
		/// <summary>
		/// An empty array is the normal input for this message and returns after the first ReadByte
		/// sees -1.
		/// </summary>
		public static RequestLeaveAllianceNetwork Deserialize(byte[] buffer)
		{
      RequestLeaveAllianceNetwork instance = new RequestLeaveAllianceNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
      	Deserialize(ms, instance);
			return instance;
		}

		public static RequestLeaveAllianceNetwork Deserialize(byte[] buffer, RequestLeaveAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// With no case other than default, every key goes through ReadKey and SkipKey, so whatever
		/// content arrives is decoded and discarded.
		/// </summary>
		public static RequestLeaveAllianceNetwork Deserialize(global::System.IO.Stream stream, RequestLeaveAllianceNetwork instance)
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
						// Field number 0 is rejected because it can only come from misread or
						// damaged bytes.
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		

		public static RequestLeaveAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestLeaveAllianceNetwork instance)
		{
			// For output of SerializeLengthDelimited the prefix is 0, so limit equals the current
			// position and the loop exits before reading any key.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// A skipped field extending past the declared length ends up here and is
					// rejected.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Input that ends before the declared length is treated as truncated.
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
				}
			}
			
			return instance;
		}

		public static RequestLeaveAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestLeaveAllianceNetwork instance)
		{
			// A length of 0 matches this message's empty encoding and returns without reading from
			// the stream.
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
    /// Writes no bytes, since the message has no fields.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestLeaveAllianceNetwork instance)
    {
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

		public static byte[] SerializeToBytes(RequestLeaveAllianceNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// Yields an empty array for every instance.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, RequestLeaveAllianceNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// Writes the single byte 00 as the length, then an empty body.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

  }
	
#endregion

}
