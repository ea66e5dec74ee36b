/*
 * Converts an alliance-join response between objects and the protocol buffers wire format. It
 * carries a status code, a list of entity updates and an alliance record as fields 1, 2 and 3,
 * each a length-delimited nested message. The static Deserialize variants differ only in how they
 * bound the input: to the end of the stream, to a varint length prefix read first, or to a length
 * the caller supplies. All of them merge into an instance rather than replacing it. Serialize
 * writes the present fields in field-number order, staging each nested message in a MemoryStream
 * borrowed from ProtocolParser.Stack.
 */
namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance
{
	[global::System.Serializable]
	public class ResponseJoinAllianceNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		public ResponseJoinAllianceNetwork() {}
		

		
		/// <summary>
		/// Field 1; when it arrives more than once, later occurrences are merged into the same
		/// object instead of replacing it.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }
		
		/// <summary>
		/// Field 2, repeated: each occurrence on the wire appends one element, and the list is not
		/// cleared during deserialization.
		/// </summary>
		public System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }
		
		/// <summary>
		/// Field 3, handled like StatusCode: created on first occurrence, merged into afterwards.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork Alliance { get; set; }
		

		
		/// <summary>
		/// Fills this object from the whole buffer and returns it, so values already set here are
		/// kept unless the buffer overwrites or appends to them.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
		    return ResponseJoinAllianceNetwork.Deserialize(buffer, this);
		}
		
		public static ResponseJoinAllianceNetwork Deserialize(global::System.IO.Stream stream)
		{
			var instance = new ResponseJoinAllianceNetwork();
			ResponseJoinAllianceNetwork.Deserialize(stream, instance);
			return instance;
		}

		
		/// <summary>
		/// Expects a varint byte count before the message body, the form SerializeLengthDelimited
		/// writes.
		/// </summary>
		public static ResponseJoinAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			var instance = new ResponseJoinAllianceNetwork();
			ResponseJoinAllianceNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		/// <summary>
		/// For when the body size is known from outside, so no length prefix is read.
		/// </summary>
		public static ResponseJoinAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			var instance = new ResponseJoinAllianceNetwork();
			ResponseJoinAllianceNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}		
		
		public static ResponseJoinAllianceNetwork Deserialize(byte[] buffer)
		{
			ResponseJoinAllianceNetwork instance = new ResponseJoinAllianceNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				ResponseJoinAllianceNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		public static ResponseJoinAllianceNetwork Deserialize(byte[] buffer, ResponseJoinAllianceNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				ResponseJoinAllianceNetwork.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reads key bytes until ReadByte reports end of stream, so the message must fill the rest
		/// of the stream; any bytes after it would be parsed as more fields.
		/// </summary>
		public static ResponseJoinAllianceNetwork Deserialize(global::System.IO.Stream stream, ResponseJoinAllianceNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// Keys for the known fields fit in one byte: field number shifted left by 3, OR
				// wire type 2, so field 3 gives 3 * 8 + 2 = 26.
				var ib = stream.ReadByte();
				if (ib == -1)
					break;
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
					case 26:
						if(instance.Alliance == null)
							instance.Alliance = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
						continue;
					// Any other key, including a known field with a different wire type, is
					// decoded in full (it may span several bytes) and its value skipped, so
					// unknown fields do not stop parsing.
					default:
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)ib, stream);
						uint field = key.Field;
						// Field number 0 is never valid in protocol buffers and means the reader
						// has lost its place in the stream.
						if(field == 0)
							throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}

		
		public static ResponseJoinAllianceNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseJoinAllianceNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// The prefix counts bytes from the position right after it; e.g. a prefix of 12 ending
			// at position 1 gives limit 13. The stream must support Position.
			long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				var ib = stream.ReadByte();
				// Inside the limit, a truncated stream throws rather than returning a partial
				// object, unlike the unbounded Deserialize.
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
					case 26:
						if(instance.Alliance == null)
							instance.Alliance = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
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
			
			// A nested read that overran the limit leaves Position past it; this turns that into
			// an error instead of leaving the outer stream misaligned.
			if(stream.Position != limit)
				throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
			
			return instance;
		}
		
		public static ResponseJoinAllianceNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseJoinAllianceNetwork instance)
		{
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Same bounded loop, but the caller's length replaces the prefix; a length of 0 reads
			// nothing and returns the instance with only EntityUpdates ensured.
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
					case 26:
						if(instance.Alliance == null)
							instance.Alliance = Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.DeserializeLengthDelimited(stream, instance.Alliance);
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
			return ResponseJoinAllianceNetwork.SerializeToBytes(this);
		}
		
		/// <summary>
		/// Writes fields in the order 1, 2, 3; null fields and null or empty lists produce no
		/// bytes, so a new instance serializes to zero bytes.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, ResponseJoinAllianceNetwork instance)
		{
			// Each nested message goes to this scratch stream first because its byte length must
			// be written before its body; it comes from a shared pool and is pushed back at the
			// end.
			var m = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			if (instance.StatusCode != null)
			{
				stream.WriteByte(10);
				m.SetLength(0);
	Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(m, instance.StatusCode);
				// GetBuffer returns the underlying array, which can be longer than the data, so
				// only msgLength bytes are copied; e.g. a 5-byte status code writes 0x0A, 0x05,
				// then those 5 bytes.
				var msg = m.GetBuffer();
				var msgLength = (uint)m.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msgLength);
				stream.Write(msg, 0, (int)msgLength);
			}
			if (instance.EntityUpdates != null)
			{
				// Every element gets its own tag and length prefix.
				foreach (var elem in instance.EntityUpdates)
				{
					stream.WriteByte(18);
					m.SetLength(0);
	Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(m, elem);
					var msg = m.GetBuffer();
					var msgLength = (uint)m.Length;
					SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msgLength);
					stream.Write(msg, 0, (int)msgLength);
				}
			}
			if (instance.Alliance != null)
			{
				stream.WriteByte(26);
				m.SetLength(0);
	Gen.Com.Elroria.Warlands.Base.Entity.Api.DataIAllianceNetwork.Serialize(m, instance.Alliance);
				var msg = m.GetBuffer();
				var msgLength = (uint)m.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, msgLength);
				stream.Write(msg, 0, (int)msgLength);
			}
			
			// Returns the scratch stream to the pool for later Serialize calls to reuse.
			SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(m);
		}

		
		
		public static byte[] SerializeToBytes(ResponseJoinAllianceNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				ResponseJoinAllianceNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes into a temporary array first so the total length is known, then writes it as
		/// a varint prefix followed by the body.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseJoinAllianceNetwork instance)
		{
			var data = ResponseJoinAllianceNetwork.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	}
	
}
