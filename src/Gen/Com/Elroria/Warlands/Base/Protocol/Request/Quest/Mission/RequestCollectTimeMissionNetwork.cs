/*
 * Converts a request carrying a single mission id to and from protocol-buffer bytes, as field 1
 * with varint encoding (key byte 8). The Deserialize family either creates an instance or fills
 * one passed in. It ends in one of three loops, which find the message end by end of stream, by a
 * varint length prefix or by a caller-given length. Unknown fields are skipped and field number 0
 * is rejected. Encoding always writes the mission id, so a zero id still takes two bytes.
 */
#pragma warning disable 1591

#region Designer generated code

using pb = global::SilentOrbit.ProtocolBuffers;
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Request.Quest.Mission
{
	/// <summary>
	/// MissionId is 0 on a new instance. Every encoding includes it, so a decoded message always
	/// carries an explicit id, even when that id is 0.
	/// </summary>
	[global::System.Serializable]
	public class RequestCollectTimeMissionNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		public RequestCollectTimeMissionNetwork() {}
		
		private int _MissionId;
		public int MissionId
		{
			get { return _MissionId; }
			set { _MissionId = value; }
		}
		/// <summary>
		/// Fills this object in place; values not present in the buffer stay as they were.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return RequestCollectTimeMissionNetwork.Deserialize(buffer, this); }
		
		public static RequestCollectTimeMissionNetwork Deserialize(global::System.IO.Stream stream)        { RequestCollectTimeMissionNetwork instance = new RequestCollectTimeMissionNetwork(); RequestCollectTimeMissionNetwork.Deserialize(stream, instance); return instance; }
		
		public static RequestCollectTimeMissionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			RequestCollectTimeMissionNetwork instance = new RequestCollectTimeMissionNetwork(); RequestCollectTimeMissionNetwork.DeserializeLengthDelimited(stream, instance); return instance;
		}
		
		public static RequestCollectTimeMissionNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			RequestCollectTimeMissionNetwork instance = new RequestCollectTimeMissionNetwork(); RequestCollectTimeMissionNetwork.DeserializeLength(stream, length, instance); return instance;
		}
		
		public static RequestCollectTimeMissionNetwork Deserialize(byte[] buffer) { RequestCollectTimeMissionNetwork instance = new RequestCollectTimeMissionNetwork(); using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestCollectTimeMissionNetwork.Deserialize(ms, instance); return instance; }
		public static RequestCollectTimeMissionNetwork Deserialize(byte[] buffer, RequestCollectTimeMissionNetwork instance) { using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer)) RequestCollectTimeMissionNetwork.Deserialize(ms, instance); return instance; }
		/// <summary>
		/// Treats the end of the stream as the end of the message, so it must be given a stream
		/// holding just this message. A repeated key 8 overwrites the earlier value.
		/// </summary>
		public static RequestCollectTimeMissionNetwork Deserialize(global::System.IO.Stream stream, RequestCollectTimeMissionNetwork instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
						// Truncating the 64-bit varint to int lets negative ids, which Serialize
						// sign-extends, round-trip unchanged.
						instance.MissionId = (int)pb::ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// ReadKey completes keys longer than one byte, and SkipKey then consumes
						// the value of any field this message does not define.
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
		public static RequestCollectTimeMissionNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, RequestCollectTimeMissionNetwork instance)
		{
			// The prefix counts the bytes after itself, so limit is an absolute position. For
			// example, prefix 2 read from position 0 gives limit 3.
			long limit = pb::ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(true)
			{
				// Reaching limit exactly ends the message. A value that ran past it throws instead
				// of returning with the stream beyond the declared end.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new pb::ProtocolBufferException("Read past max limit");
				int keyByte = stream.ReadByte();
				// End of stream before limit means the declared length promised more bytes than
				// exist.
				if(keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.MissionId = (int)pb::ProtocolParser.ReadUInt64(stream);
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
		
		public static RequestCollectTimeMissionNetwork DeserializeLength(global::System.IO.Stream stream, int length, RequestCollectTimeMissionNetwork instance)
		{
			// The caller already knows the length, so limit comes straight from the current
			// position.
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
					case 8:
						instance.MissionId = (int)pb::ProtocolParser.ReadUInt64(stream);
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
		public static void Serialize(global::System.IO.Stream stream, RequestCollectTimeMissionNetwork instance)
		{
			global::System.IO.MemoryStream stack = pb::ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			// For example, MissionId 300 gives 08 AC 02. A negative id is cast to ulong,
			// sign-extended, and takes ten value bytes.
			pb::ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionId);
			pb::ProtocolParser.Stack.Push(stack);
		}
		
		public static byte[] SerializeToBytes(RequestCollectTimeMissionNetwork instance)
		{
			using(global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream())
			{
				RequestCollectTimeMissionNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, RequestCollectTimeMissionNetwork instance)
		{
			// Encoding to an array first provides the length for the varint prefix; for example,
			// id 300 becomes 03 08 AC 02.
			byte[] buffer = RequestCollectTimeMissionNetwork.SerializeToBytes(instance);
			pb::ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
	}
	
}

#endregion
