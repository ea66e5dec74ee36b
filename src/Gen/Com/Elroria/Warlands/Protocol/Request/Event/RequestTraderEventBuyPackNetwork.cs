/*
 * Carries a nested DataSpecialEventNetwork plus an area id, a pack id and a quantity as protocol
 * buffer fields 1 to 4, and converts them to and from bytes. Reading goes through one of three
 * loops that share the same field switch but stop at end of stream, at a varint length prefix, or
 * at a caller-given length. The nested Type message is handed to DataSpecialEventNetwork's
 * length-delimited parser. Serialize borrows a scratch MemoryStream from ProtocolParser.Stack to
 * measure that message before writing it. SerializeToBytes and SerializeLengthDelimited both build
 * on Serialize.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Event
{
	[global::System.Serializable]
	public class RequestTraderEventBuyPackNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestTraderEventBuyPackNetwork() {}
		
		/// <summary>
		/// Stays null until a field 1 is read or a caller sets it. While it is null, Serialize
		/// omits field 1 altogether.
		/// </summary>
		private global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork _Type = null;
		public global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork Type
		{
			get { return _Type; }
			set { _Type = value; }
		}
		
		private int _AreaId;
		public int AreaId
		{
			get { return _AreaId; }
			set { _AreaId = value; }
		}
		
		private int _PackXmlId;
		public int PackXmlId
		{
			get { return _PackXmlId; }
			set { _PackXmlId = value; }
		}
		
		private int _Quantity;
		public int Quantity
		{
			get { return _Quantity; }
			set { _Quantity = value; }
		}
		/// <summary>
		/// Deserializes into this object, so an existing Type is merged into rather than replaced.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestTraderEventBuyPackNetwork.Deserialize(buffer, this); }
		
		public static RequestTraderEventBuyPackNetwork Deserialize(global::System.IO.Stream stream)        { RequestTraderEventBuyPackNetwork instance = new RequestTraderEventBuyPackNetwork(); RequestTraderEventBuyPackNetwork.Deserialize(stream, instance); return instance; }
		
		public static RequestTraderEventBuyPackNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestTraderEventBuyPackNetwork instance = new RequestTraderEventBuyPackNetwork(); RequestTraderEventBuyPackNetwork.DeserializeLengthDelimited(stream, instance); return instance;
		}
		
		public static RequestTraderEventBuyPackNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestTraderEventBuyPackNetwork instance = new RequestTraderEventBuyPackNetwork(); RequestTraderEventBuyPackNetwork.DeserializeLength(stream, length, instance); return instance;
		}
		
		public static RequestTraderEventBuyPackNetwork Deserialize(byte[] buffer) { RequestTraderEventBuyPackNetwork instance = new RequestTraderEventBuyPackNetwork(); using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestTraderEventBuyPackNetwork.Deserialize(ms, instance); return instance; }
		public static RequestTraderEventBuyPackNetwork Deserialize(byte[] buffer, RequestTraderEventBuyPackNetwork instance) { using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestTraderEventBuyPackNetwork.Deserialize(ms, instance); return instance; }
		/// <summary>
		/// Reads until ReadByte returns -1, so the message must end the stream. An empty stream
		/// leaves every field as it was.
		/// </summary>
		public static RequestTraderEventBuyPackNetwork Deserialize(global::System.IO.Stream stream, RequestTraderEventBuyPackNetwork instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
					// Key 10 is field 1 with wire type 2, a length-prefixed nested message. If
					// Type already exists, the bytes are merged into that object, so a repeated
					// field 1 updates one Type instead of creating another.
					case 10:
						if(instance.Type == null)
							instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					// Keys 16, 24 and 32 are fields 2, 3 and 4 as varints. The cast to int keeps
					// the low 32 bits, so a value sent as a sign-extended negative comes back
					// unchanged.
					case 16:
						instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.PackXmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Quantity = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Field 0 cannot occur in valid data. Unknown fields are skipped, so extra
						// fields from a sender do not stop parsing.
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0: throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream"); 
						} 
						pb::ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		public static RequestTraderEventBuyPackNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestTraderEventBuyPackNetwork instance)
		{
			// The limit is the position after the varint prefix plus the length it gives. For a
			// prefix of 6 ending at position 1, reading stops at 7.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				// The loop must land exactly on the limit; overrunning it means a field value
				// crossed the message boundary.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				// End of data before the limit means the stream is shorter than the prefix
				// claimed.
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.Type == null)
							instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 16:
						instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.PackXmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Quantity = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0: throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream"); 
						} 
						pb::ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		public static RequestTraderEventBuyPackNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestTraderEventBuyPackNetwork instance)
		{
			// The caller gives the byte count instead of a prefix; everything else matches the
			// length-delimited loop.
			long limit = stream.Position + length;
			while(true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 10:
						if(instance.Type == null)
							instance.Type = global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 16:
						instance.AreaId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.PackXmlId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.Quantity = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						pb::Key key = pb::ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0: throw new pb::ProtocolBufferException("Invalid field id: 0, something went wrong in the stream"); 
						} 
						pb::ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}
		
		
		public byte[] ToBytes() { return SerializeToBytes(this); }
		public static void Serialize(global::System.IO.Stream stream, RequestTraderEventBuyPackNetwork instance)
		{
			global::System.IO.MemoryStream stack = pb::ProtocolParser.Stack.Pop();
			
			// Type is written only when set. The scratch stream is cleared first so its length is
			// exactly the nested message's size.
			if(instance.Type != null)
			{
				stream.WriteByte(10);
				stack.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.Serialize(stack, instance.Type);
				uint length = (uint)stack.Length;
				pb::ProtocolParser.WriteUInt32(stream, length);
				// Only length bytes of the backing array are copied, since GetBuffer may return an
				// array larger than the data written.
				stream.Write(stack.GetBuffer(), 0, (int)length);
			}
			// The three ints are always written, zero included, each widened to ulong before
			// varint encoding.
			stream.WriteByte(16);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			stream.WriteByte(24);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.PackXmlId);
			stream.WriteByte(32);
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.Quantity);
			// The scratch stream returns to the pool once the nested message has been copied out
			// of it.
			pb::ProtocolParser.Stack.Push(stack);
		}
		
		/// <summary>
		/// ToArray copies just the written bytes out of the fresh stream.
		/// </summary>
		public static byte[] SerializeToBytes(RequestTraderEventBuyPackNetwork instance)
		{
			using(global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
			{
				RequestTraderEventBuyPackNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestTraderEventBuyPackNetwork instance)
		{
			// Serializing to an array first gives the length for the varint prefix.
			byte[] buffer = RequestTraderEventBuyPackNetwork.SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}

#endregion
