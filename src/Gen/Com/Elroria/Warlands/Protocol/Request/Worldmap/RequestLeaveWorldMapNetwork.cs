/*
 * Defines a leave-world-map request message with no fields, encoded as zero bytes of protobuf. All
 * writing ends in Serialize, which emits nothing, so the byte form is empty and the
 * length-delimited form is the lone varint 00. All reading loops decode and skip whatever keys
 * they meet and reject field number 0. They return the instance as passed in and differ only in
 * where they stop.
 */
#pragma warning disable 1591

#region Designer generated code

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Worldmap {
  
  [global::System.Serializable]
  public class RequestLeaveWorldMapNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
    public RequestLeaveWorldMapNetwork() {
    }
    #region creation
    public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
    {
      // The same object comes back; since there is nothing to fill, this amounts to validating
      // buffer.
      return RequestLeaveWorldMapNetwork.Deserialize(buffer, this);
    }

    public static RequestLeaveWorldMapNetwork Deserialize(global::System.IO.Stream stream)
    {
      RequestLeaveWorldMapNetwork instance = new RequestLeaveWorldMapNetwork();
      Deserialize(stream, instance);
      return instance;
    }

    public static RequestLeaveWorldMapNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
    {
      RequestLeaveWorldMapNetwork instance = new RequestLeaveWorldMapNetwork();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static RequestLeaveWorldMapNetwork DeserializeLength(global::System.IO.Stream stream, int length)
    {
      RequestLeaveWorldMapNetwork instance = new RequestLeaveWorldMapNetwork();
      DeserializeLength(stream, length, instance);
      return instance;
    }
		
		/// <summary>
		/// An empty array is the expected input and returns as soon as the first ReadByte reports
		/// end of stream.
		/// </summary>
		public static RequestLeaveWorldMapNetwork Deserialize(byte[] buffer)
		{
      RequestLeaveWorldMapNetwork instance = new RequestLeaveWorldMapNetwork();
      using (var ms = new System.IO.MemoryStream(buffer))
      	Deserialize(ms, instance);
			return instance;
		}

		public static RequestLeaveWorldMapNetwork Deserialize(byte[] buffer, RequestLeaveWorldMapNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Stops at end of stream; any keys before that are decoded and discarded, since this
		/// message defines none.
		/// </summary>
		public static RequestLeaveWorldMapNetwork Deserialize(global::System.IO.Stream stream, RequestLeaveWorldMapNetwork instance)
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
						
						// SkipKey advances past the value according to the key's wire type,
						// keeping the loop aligned on the next key.
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		

		public static RequestLeaveWorldMapNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestLeaveWorldMapNetwork instance)
		{
			// Normally reads a prefix of 0, giving a limit equal to the position just after the
			// prefix, so nothing more is consumed.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					// Stopping exactly at limit is success; going past it means a skipped value
					// overran the declared size.
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// A stream that ends early cannot supply the declared length.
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

		public static RequestLeaveWorldMapNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestLeaveWorldMapNetwork instance)
		{
			// Uses a bound supplied by the caller, with no prefix; length 0 is the expected value
			// for this empty message.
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
    /// There are no fields, so no bytes are written.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, RequestLeaveWorldMapNetwork instance)
    {
			var msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
    }

		public static byte[] SerializeToBytes(RequestLeaveWorldMapNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				// Always a zero-length array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(System.IO.Stream stream, RequestLeaveWorldMapNetwork instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// Length 0 is written as the one byte 00, followed by no body.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

  }
	
#endregion

}
