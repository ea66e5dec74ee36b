/*
 * Converts a single-player ranking response to and from protocol buffer bytes. The message has
 * fields 1 to 8: a status code, a list of entity updates, the ranking row found, a target id, a
 * point type, a filter, a filter parameter and an event id. The three int fields use varint
 * encoding, while the others are nested length-delimited messages. Overloads that take a byte
 * array or create an instance delegate to one of three read loops: read to end of stream, read a
 * varint length prefix, or use a given length. Serialize writes the fields in field-number order
 * through a pooled scratch stream, and SerializeToBytes and SerializeLengthDelimited wrap it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace Gen.Com.Elroria.Warlands.Protocol.Response.Ranking {
	/// <summary>
	/// Through IProtoBuf, callers can decode with ToObject or encode with ToBytes without knowing
	/// this concrete type.
	/// </summary>
	[global::System.Serializable]
	public class ResponseGetSinglePlayerRankNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf {
		public ResponseGetSinglePlayerRankNetwork() {
		}

		public Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork StatusCode { get; set; }

		/// <summary>
		/// Never null after a Deserialize call, since each read loop creates it if missing.
		/// Repeated field-2 records append to it in arrival order.
		/// </summary>
		public global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork> EntityUpdates { get; set; }

		/// <summary>
		/// Result, PointType and Filter are nested messages; each is written only when non-null and
		/// merged into any existing object when read.
		/// </summary>
		public Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork Result { get; set; }

		/// <summary>
		/// TargetId, FilterParam and EventId are int fields sent as varints. Serialize writes all
		/// three every time, even when they are zero, so they are never absent on the wire from
		/// this class.
		/// </summary>
		public int TargetId { get; set; }

		public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork PointType { get; set; }

		public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork Filter { get; set; }

		public int FilterParam { get; set; }

		public int EventId { get; set; }

		/// <summary>
		/// Merges the buffer into this object: fields absent from the buffer keep their current
		/// values, and entity updates are added after those already present.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) {
			return ResponseGetSinglePlayerRankNetwork.Deserialize(buffer, this);
		}

		/// <summary>
		/// Consumes the stream to its end as one message, so nothing else may follow it in the
		/// stream.
		/// </summary>
		public static ResponseGetSinglePlayerRankNetwork Deserialize(global::System.IO.Stream stream) {
			ResponseGetSinglePlayerRankNetwork instance = new ResponseGetSinglePlayerRankNetwork();
			ResponseGetSinglePlayerRankNetwork.Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads a varint byte count first, then exactly that many bytes, so several messages can
		/// sit back to back in one stream.
		/// </summary>
		public static ResponseGetSinglePlayerRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream) {
			ResponseGetSinglePlayerRankNetwork instance = new ResponseGetSinglePlayerRankNetwork();
			ResponseGetSinglePlayerRankNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		/// <summary>
		/// No prefix is read; the caller's length alone bounds the read.
		/// </summary>
		public static ResponseGetSinglePlayerRankNetwork DeserializeLength(global::System.IO.Stream stream, int length) {
			ResponseGetSinglePlayerRankNetwork instance = new ResponseGetSinglePlayerRankNetwork();
			ResponseGetSinglePlayerRankNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static ResponseGetSinglePlayerRankNetwork Deserialize(byte[] buffer) {
			ResponseGetSinglePlayerRankNetwork instance = new ResponseGetSinglePlayerRankNetwork();
			using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
				ResponseGetSinglePlayerRankNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static ResponseGetSinglePlayerRankNetwork Deserialize(byte[] buffer, ResponseGetSinglePlayerRankNetwork instance) {
			using (global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream(buffer))
				return Deserialize(ms, instance);
		}

		/// <summary>
		/// Accepts fields in any order and tolerates repeats. A -1 read where a key is expected is
		/// the normal end of the message.
		/// </summary>
		public static ResponseGetSinglePlayerRankNetwork Deserialize(global::System.IO.Stream stream, ResponseGetSinglePlayerRankNetwork instance) {
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			while (true)
			{
				// One-byte keys cover field numbers 1 to 15; the value is field << 3 | wire type.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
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
						if(instance.Result == null)
							instance.Result = Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream, instance.Result);
						continue;
					case 32:
						// Key 32 is 4<<3 | 0, meaning field 4 as a varint. The 64-bit value is cut
						// to its low 32 bits: 4294967297 (2^32 + 1) becomes 1, and
						// 18446744073709551615 becomes -1.
						instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						if(instance.PointType == null)
							instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						continue;
					case 50:
						if(instance.Filter == null)
							instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						continue;
					case 56:
						instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 64:
						instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Handles unknown fields and keys longer than one byte by decoding the
						// full key, starting from the byte already read.
						SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						{
							// Field 0 cannot occur in valid data, so the parser has lost its place
							// and stops with an exception.
							if(fieldId == 0)
								throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						// Skips the value by its wire type, so messages carrying newer, unknown
						// fields still decode.
						SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}

		public static ResponseGetSinglePlayerRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, ResponseGetSinglePlayerRankNetwork instance) {
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			long length = (long)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			// The end is computed as an absolute stream position, which requires Position to be
			// supported. A prefix of 12 read at position 40 gives a limit of 52.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
				{
					// Stopping exactly at the limit is success. Overshooting means a nested length
					// disagreed with the outer one, so parsing fails rather than going on into the
					// next message's bytes.
					if(stream.Position == limit)
						break;
					else
						throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// End of data before the limit is reached means the message was cut short.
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
						if(instance.Result == null)
							instance.Result = Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream, instance.Result);
						continue;
					case 32:
						// Repeated occurrences of a varint field keep only the last value read.
						instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						if(instance.PointType == null)
							instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						continue;
					case 50:
						if(instance.Filter == null)
							instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						continue;
					case 56:
						instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 64:
						instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

		public static ResponseGetSinglePlayerRankNetwork DeserializeLength(global::System.IO.Stream stream, int length, ResponseGetSinglePlayerRankNetwork instance) {
			if(instance.EntityUpdates == null)
				instance.EntityUpdates = new global::System.Collections.Generic.List<Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork>();
			// Bounded like DeserializeLengthDelimited, except the byte count is passed in instead
			// of being read from the stream.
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
						if(instance.Result == null)
							instance.Result = Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.DeserializeLengthDelimited(stream, instance.Result);
						continue;
					case 32:
						instance.TargetId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						if(instance.PointType == null)
							instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						continue;
					case 50:
						if(instance.Filter == null)
							instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						else
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						continue;
					case 56:
						instance.FilterParam = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					case 64:
						instance.EventId = (int)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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
			return ResponseGetSinglePlayerRankNetwork.SerializeToBytes(this);
		}

		public static void Serialize(global::System.IO.Stream stream, ResponseGetSinglePlayerRankNetwork instance) {
			// Borrowed from the shared pool for the nested messages and pushed back once every
			// field is written.
			global::System.IO.MemoryStream ms3 = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null) {
				stream.WriteByte(10);
				// Resetting the length to 0 before each nested message stops one field's bytes
				// from leaking into the next one's measured length.
				ms3.SetLength(0);
				Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.Serialize(ms3, instance.StatusCode);
				uint length = (uint)ms3.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				// Only length bytes are copied, because GetBuffer may return an array larger than
				// the data written.
				stream.Write(ms3.GetBuffer(), 0, (int)length);
			}
			if(instance.EntityUpdates != null)
			{
				foreach(var instanceEntityUpdate in instance.EntityUpdates)
				{
						// Each list element becomes its own field-2 record: a key of 18, a length,
						// then the element's bytes. A null or empty list writes none.
						stream.WriteByte(18);
						ms3.SetLength(0);
						Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork.Serialize(ms3, instanceEntityUpdate);
						uint length = (uint)ms3.Length;
						SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
						stream.Write(ms3.GetBuffer(), 0, (int)length);
				}
			}
			if (instance.Result != null) {
				stream.WriteByte(26);
				ms3.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.Ranking.DataPlayerRankingRowNetwork.Serialize(ms3, instance.Result);
				uint length = (uint)ms3.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				stream.Write(ms3.GetBuffer(), 0, (int)length);
			}
			
			stream.WriteByte(32);
			// A negative int becomes a huge ulong: -1 is written as 18446744073709551615, a
			// ten-byte varint. The read side casts it back to int, giving -1 again.
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetId);
			if (instance.PointType != null) {
				stream.WriteByte(42);
				ms3.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.Serialize(ms3, instance.PointType);
				uint length = (uint)ms3.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				stream.Write(ms3.GetBuffer(), 0, (int)length);
			}
			if (instance.Filter != null) {
				stream.WriteByte(50);
				ms3.SetLength(0);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.Serialize(ms3, instance.Filter);
				uint length = (uint)ms3.Length;
				SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, length);
				stream.Write(ms3.GetBuffer(), 0, (int)length);
			}
			
			// 56 = 7<<3 | 0 and 64 = 8<<3 | 0, the varint keys for FilterParam and EventId.
			stream.WriteByte(56);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FilterParam);
			stream.WriteByte(64);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
			// Returns the scratch stream so later Serialize calls can reuse it.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(ms3);
		}

		public static byte[] SerializeToBytes(ResponseGetSinglePlayerRankNetwork instance) {
			using (var ms = new global::System.IO.MemoryStream())
			{
				ResponseGetSinglePlayerRankNetwork.Serialize(ms, instance);
				// Returns a copy holding just the encoded bytes, with no spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, ResponseGetSinglePlayerRankNetwork instance) {
			// The encoding is built in full first because the varint prefix depends on the final
			// length. A 10-byte result gets the single prefix byte 0x0A.
			byte[] buffer = ResponseGetSinglePlayerRankNetwork.SerializeToBytes(instance);
			SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}

#endregion

#pragma warning restore 1591, 0612, 3021
