/*
 * Reads and writes one reply message in protobuf wire format, with a status sub-message and a list
 * of entity update sub-messages. The readers share one tag loop and differ only in where the
 * message ends: at end of stream, after a varint length prefix, or after a length the caller
 * gives. Byte-array and no-instance overloads just wrap the buffer or create the target first.
 * Serialize emits the present fields, SerializeToBytes turns that into an array, and
 * SerializeLengthDelimited prefixes the array with its length. Reading into an existing instance
 * merges the status in place and appends updates.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail
{
	/// <summary>
	/// Protobuf message for the reply to a mail sent to all members of the own alliance: field 1
	/// StatusCode and field 2 repeated EntityUpdates, both length-delimited sub-messages.
	/// </summary>
	[global::System.Serializable]
	public class ResponseMailFromAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		public ResponseMailFromAllianceNetwork() {}
		

		
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Each reader creates this list when null, so it is non-null after any deserialize even
		/// with no updates on the wire; a null or empty list serializes to nothing.
		/// </summary>
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		

		
		/// <summary>
		/// Deserializes into this object itself, so existing values are merged with the buffer
		/// rather than replaced.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
		    return ResponseMailFromAllianceNetwork.Deserialize(buffer, this);
		}
		
		/// <summary>
		/// Consumes the stream to its end as one message, so nothing may follow the message in that
		/// stream.
		/// </summary>
		public static ResponseMailFromAllianceNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new ResponseMailFromAllianceNetwork();
			ResponseMailFromAllianceNetwork.Deserialize(stream, instance);
			return instance;
		}

		
		/// <summary>
		/// Reads a varint byte count first, matching SerializeLengthDelimited.
		/// </summary>
		public static ResponseMailFromAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new ResponseMailFromAllianceNetwork();
			ResponseMailFromAllianceNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// The caller supplies the body length, and no prefix is read.
		/// </summary>
		public static ResponseMailFromAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new ResponseMailFromAllianceNetwork();
			ResponseMailFromAllianceNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}		
		
		public static ResponseMailFromAllianceNetwork Deserialize(byte[] buffer)
		{
			ResponseMailFromAllianceNetwork instance = new ResponseMailFromAllianceNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				ResponseMailFromAllianceNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseMailFromAllianceNetwork Deserialize(byte[] buffer, ResponseMailFromAllianceNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				ResponseMailFromAllianceNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Ends only when ReadByte returns -1; an empty stream leaves the status null and the list
		/// empty.
		/// </summary>
		public static ResponseMailFromAllianceNetwork Deserialize(global::System.IO.Stream stream, ResponseMailFromAllianceNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				var ib = stream.ReadByte();
				if (ib == -1)
					break;
				switch (ib)
				{
					// Tag 10 encodes field 1, wire type 2: (1 << 3) | 2 = 10.
					case 10:
						// When field 1 appears again, its bytes are merged into the status already
						// held, following protobuf merging of sub-messages.
						if(instance.StatusCode == null)
							instance.StatusCode = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						continue;
					// Tag 18 encodes field 2, wire type 2: (2 << 3) | 2 = 18; each one appends an
					// element in wire order.
					case 18:
						instance.EntityUpdates.Add(Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					// Unrecognised tags are read as full keys and skipped.
					default:
						// ReadKey is given the first byte so it can read the rest of a multi-byte
						// key, needed for field numbers above 15.
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)ib, stream);
						uint field = key.Field;
						// Field number 0 is never valid, so the stream is treated as corrupt or
						// misaligned.
						if(field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						// Consumes the unknown field's value by its wire type so the next byte is
						// a tag again.
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}

		
		/// <summary>
		/// Bounds reading by a prefixed length, so the message can sit inside a larger stream;
		/// Position must be supported.
		/// </summary>
		public static ResponseMailFromAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseMailFromAllianceNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// The limit is measured from after the prefix: prefix 6 with Position 2 gives limit 8.
			limit += stream.Position;
			while (stream.Position < limit)
			{
				var ib = stream.ReadByte();
				// End of stream before the limit means a truncated message, so it throws.
				if(ib == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (ib)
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
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)ib, stream);
						uint field = key.Field;
						if(field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			// The loop leaves only at or past limit, so a mismatch means a sub-message overran the
			// declared length.
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		
		public static ResponseMailFromAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseMailFromAllianceNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Limit comes straight from the caller: Position 0 and length 12 stop reading at 12.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				var ib = stream.ReadByte();
				if(ib == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (ib)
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
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)ib, stream);
						uint field = key.Field;
						if(field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		
		public byte[] ToBytes()
		{
			return ResponseMailFromAllianceNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// Emits field 1 then every field 2 element, skipping null members, without a length for
		/// the whole message.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, ResponseMailFromAllianceNetwork instance)
		{
			// A shared scratch MemoryStream is popped from the ProtocolParser stack, reused for
			// each sub-message, and pushed back when done.
			var m = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				// Resets the scratch stream to empty, since each sub-message must be fully encoded
				// before its length can be written.
				m.SetLength(0);
	Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(m, instance.StatusCode);
				// GetBuffer exposes the backing array, possibly longer than the content, so the
				// copy is limited to m.Length.
				var msg = m.GetBuffer();
				var msgLength = (uint)m.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msgLength);
				// A 2-byte status body produces 10, 2, then the two bytes.
				stream.Write(msg, 0, (int)msgLength);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (var elem in instance.EntityUpdates)
				{
					// Every element repeats the tag and its own length, so two updates write two
					// entries tagged 18.
					stream.WriteByte(18);
					m.SetLength(0);
	Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(m, elem);
					var msg = m.GetBuffer();
					var msgLength = (uint)m.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msgLength);
					stream.Write(msg, 0, (int)msgLength);
				}
			}
			
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(m);
		}

		
		
		/// <summary>
		/// Serializes into a fresh MemoryStream; ToArray returns a new array of just the written
		/// bytes.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseMailFromAllianceNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				ResponseMailFromAllianceNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Prefixes the body with its varint length for DeserializeLengthDelimited; a 4-byte body
		/// gets prefix 4.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseMailFromAllianceNetwork instance)
		{
			var data = ResponseMailFromAllianceNetwork.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	}
	
}
