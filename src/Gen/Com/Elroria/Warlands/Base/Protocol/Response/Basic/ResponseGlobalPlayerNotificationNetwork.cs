/*
 * Converts a notification response to and from protocol buffer bytes. The message has a status
 * code, a list of entity updates, a notification type and three strings, carried as fields 1 to 6,
 * and every one of them is length-delimited on the wire. The convenience overloads either create a
 * fresh instance or wrap a byte array in a MemoryStream. They then hand off to one of three read
 * loops, which differ only in where they stop: the end of the stream, a varint length prefix, or a
 * length the caller gives. Serialize writes the fields in field-number order, borrowing a pooled
 * MemoryStream so each nested message can be measured before its length prefix is written.
 * SerializeToBytes and SerializeLengthDelimited build on Serialize.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic {
	/// <summary>
	/// Implementing IProtoBuf supplies ToObject and ToBytes, so callers can decode into an existing
	/// object or encode this one without naming the concrete type.
	/// </summary>
	[global::System.Serializable]
	public class ResponseGlobalPlayerNotificationNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		public ResponseGlobalPlayerNotificationNetwork() {
		}

		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// After any Deserialize call this list is non-null, because each read loop creates it
		/// first. Every field-2 record read appends one element, and Serialize writes one record
		/// per element in list order.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Type is a nested message rather than a plain number, so it is read and written with a
		/// length prefix like StatusCode.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork Type { get; set; }

		/// <summary>
		/// A null string counts as absent and is not written. An empty string is written as its key
		/// followed by a zero length.
		/// </summary>
		public string Param1 { get; set; }

		public string Param2 { get; set; }

		public string Param3 { get; set; }

		/// <summary>
		/// Decodes into this same object rather than a new one. Values already set stay in place
		/// unless the buffer overwrites them, and entity updates are appended to the existing list.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
			return ResponseGlobalPlayerNotificationNetwork.Deserialize(buffer, this);
		}

		/// <summary>
		/// Treats everything up to the end of the stream as this one message, so the stream must
		/// hold nothing after it.
		/// </summary>
		public static ResponseGlobalPlayerNotificationNetwork Deserialize(global::System.IO.Stream stream) {
			ResponseGlobalPlayerNotificationNetwork instance = new ResponseGlobalPlayerNotificationNetwork();
			ResponseGlobalPlayerNotificationNetwork.Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Expects a varint byte count before the message and stops exactly at that many bytes,
		/// leaving any following data unread.
		/// </summary>
		public static ResponseGlobalPlayerNotificationNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
			ResponseGlobalPlayerNotificationNetwork instance = new ResponseGlobalPlayerNotificationNetwork();
			ResponseGlobalPlayerNotificationNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// For callers that already know the byte count from their own framing; no prefix is read.
		/// </summary>
		public static ResponseGlobalPlayerNotificationNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
			ResponseGlobalPlayerNotificationNetwork instance = new ResponseGlobalPlayerNotificationNetwork();
			ResponseGlobalPlayerNotificationNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseGlobalPlayerNotificationNetwork Deserialize(byte[] buffer) {
			ResponseGlobalPlayerNotificationNetwork instance = new ResponseGlobalPlayerNotificationNetwork();
			using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
				ResponseGlobalPlayerNotificationNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static ResponseGlobalPlayerNotificationNetwork Deserialize(byte[] buffer, ResponseGlobalPlayerNotificationNetwork instance) {
			using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
				return Deserialize(ms, instance);
		}

		/// <summary>
		/// Fields may arrive in any order and may repeat. A byte of -1 before any key ends the
		/// message normally here, so an empty stream yields an instance with only an empty
		/// EntityUpdates list.
		/// </summary>
		public static ResponseGlobalPlayerNotificationNetwork Deserialize(global::System.IO.Stream stream, ResponseGlobalPlayerNotificationNetwork instance) {
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// A key byte is the field number shifted left three bits, ORed with the wire type.
				// Field numbers 1 to 15 fit in one byte: 10 = 1<<3 | 2, which is field 1 with the
				// length-delimited wire type 2.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 10:
						// If the status code appears twice, the second occurrence is merged into
						// the object built from the first rather than replacing it.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 34:
						// For strings, a later occurrence simply replaces an earlier one. 34 =
						// 4<<3 | 2.
						instance.Param1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 42:
						instance.Param2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 50:
						instance.Param3 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					default:
						// Any key byte not matched above arrives here: an unknown field, or a key
						// needing more than one byte. ReadKey decodes the full key starting from
						// the byte already consumed.
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						{
							// Field number 0 is never valid in protocol buffers, so seeing it
							// means the read position is out of step with the data.
							if(fieldId == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						// Consumes the value according to its wire type, so fields this class does
						// not know are tolerated and dropped.
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}

		public static ResponseGlobalPlayerNotificationNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseGlobalPlayerNotificationNetwork instance) {
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// The limit is an absolute position, so this needs a stream that reports Position.
			// With a prefix of 5 read at position 20, reading stops at position 25.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					// Landing exactly on the limit ends the message. Landing beyond it means a
					// nested value ran past the declared length.
					if(stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Running out of data inside the declared length is an error here, unlike the
				// unbounded loop, where end of stream is a normal finish.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 34:
						instance.Param1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 42:
						instance.Param2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 50:
						instance.Param3 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						{
							if(fieldId == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public static ResponseGlobalPlayerNotificationNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseGlobalPlayerNotificationNetwork instance) {
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Same bounded loop as DeserializeLengthDelimited, but the limit comes from the length
			// argument and no prefix is read from the stream.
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
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 10:
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 26:
						if(instance.Type == null)
							instance.Type = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						continue;
					case 34:
						instance.Param1 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 42:
						instance.Param2 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					case 50:
						instance.Param3 = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadString(stream);
						continue;
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						{
							if(fieldId == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			return instance;
		}

		public byte[] ToBytes() {
			return ResponseGlobalPlayerNotificationNetwork.SerializeToBytes(this);
		}

		public static void Serialize(global::System.IO.Stream stream, ResponseGlobalPlayerNotificationNetwork instance) {
			// One scratch stream is reused for every nested message in this call and returned to
			// the pool at the end.
			global::System.IO.MemoryStream ms3 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null) {
				stream.WriteByte(10);
				// Clearing the scratch stream before each nested message keeps the previous
				// field's bytes out of this one's length.
				ms3.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms3, instance.StatusCode);
				uint length = (uint)ms3.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				// GetBuffer exposes the internal array, which may be longer than the data written,
				// so only the first length bytes are copied.
				stream.Write(ms3.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var instanceEntityUpdate in instance.EntityUpdates)
				{
						// A null list and an empty list both write nothing for field 2.
						stream.WriteByte(18);
						ms3.SetLength(0);
						Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms3, instanceEntityUpdate);
						uint length = (uint)ms3.Length;
						SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
						stream.Write(ms3.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.Type != null) {
				stream.WriteByte(26);
				ms3.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataGlobalPlayerNotificationTypeNetwork.Serialize(ms3, instance.Type);
				uint length = (uint)ms3.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				stream.Write(ms3.GetBuffer(), 0, (int)length);
			}
			if (instance.Param1 != null) {
				stream.WriteByte(34);
				// The string's UTF-8 bytes are written as a length-delimited value, which
				// ReadString decodes on the read side.
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Param1));
			}
			if (instance.Param2 != null) {
				stream.WriteByte(42);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Param2));
			}
			if (instance.Param3 != null) {
				stream.WriteByte(50);
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Param3));
			}
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms3);
		}

		public static byte[] SerializeToBytes(ResponseGlobalPlayerNotificationNetwork instance) {
			using (var ms = new global::System.IO.MemoryStream())
			{
				ResponseGlobalPlayerNotificationNetwork.Serialize(ms, instance);
				// ToArray copies only the written bytes, so the result has exactly the encoded
				// length.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseGlobalPlayerNotificationNetwork instance) {
			// The message is encoded in full first so that its length is known before the prefix
			// is written. A 300-byte message gets the two-byte prefix 0xAC 0x02: the low seven
			// bits (44) are ORed with 0x80, followed by 300 >> 7 = 2.
			byte[] buffer = ResponseGlobalPlayerNotificationNetwork.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}

#endregion

#pragma warning restore 1591, 0612, 3021
