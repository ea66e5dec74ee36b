/*
 * Carries a five-field request: TargetId, then two nested messages (PointType and Filter), then
 * FilterParam and EventId. Decoding dispatches on single key bytes and hands each nested field to
 * that type's own length-delimited reader, merging into an existing object when the property is
 * already set. Encoding writes the three integers unconditionally and the nested ones only when
 * non-null. It sizes each nested message in a scratch stream borrowed from ProtocolParser.Stack
 * and returned at the end. The three decode framings share identical field handling, so a change
 * to one case must be repeated in all three.
 */
using System;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Ranking
{
	[global::System.Serializable]
	public class RequestGetSingleAllianceRankNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		public RequestGetSingleAllianceRankNetwork()
		{
		}
		
		/// <summary>
		/// Field 1, varint. Like FilterParam and EventId it is always encoded, so 0 is sent
		/// explicitly rather than omitted.
		/// </summary>
		public int TargetId { get; set; }
		
		/// <summary>
		/// Field 2, length-delimited; null means the field is left out when encoding.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork PointType { get; set; }
		
		/// <summary>
		/// Field 3, length-delimited; omitted from the output while null.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork Filter { get; set; }
		
		public int FilterParam { get; set; }
		
		public int EventId { get; set; }
		
		/// <summary>
		/// Decodes into this object, so a PointType or Filter already present is merged into rather
		/// than replaced.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer,this);
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork Deserialize(global::System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Consumes the stream to its end, treating every remaining byte as part of this message.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				
				switch (keyByte)
				{
					// Key bytes follow (field << 3) | wire type: 8 is field 1 varint, 18 is field
					// 2 length-delimited, 26 is field 3 length-delimited, and 32 and 40 are fields
					// 4 and 5 varint.
					case 8:

						instance.TargetId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
					case 18:

						// A second occurrence of field 2 is merged into the object from the first
						// instead of creating a fresh one; the nested reader consumes its own
						// length prefix.
						if (instance.PointType == null)
							instance.PointType = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						continue;
					case 26:

						if (instance.Filter == null)
							instance.Filter = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						continue;
					case 32:

						// The cast from the 64-bit varint keeps the low 32 bits, so a negative
						// FilterParam sent sign-extended decodes to its original value.
						instance.FilterParam = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
					case 40:

						instance.EventId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
				}
				
				// Keys not listed above are read here and their values skipped. This includes keys
				// for field numbers 16 and up, which need more than one byte.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;		
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance)
		{
			// The byte count is read as a varint before the limit is fixed, so limit lies just
			// past the body, measured from after the prefix.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Nested readers advance the stream past their own prefixed bodies; if one ends
				// beyond limit, this check on the next pass throws instead of reading into the
				// following data.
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
					case 8:

						instance.TargetId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
					case 18:

						if (instance.PointType == null)
							instance.PointType = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						continue;
					case 26:

						if (instance.Filter == null)
							instance.Filter = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						continue;
					case 32:

						instance.FilterParam = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
					case 40:

						instance.EventId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;		
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance)
		{
			// Example: Position 40 and length 0 give limit 40, so the loop breaks before reading
			// any key.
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
				
				// Data ending before limit throws EndOfStreamException rather than returning a
				// partial message.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				
				switch (keyByte)
				{
					case 8:

						instance.TargetId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
					case 18:

						if (instance.PointType == null)
							instance.PointType = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						continue;
					case 26:

						if (instance.Filter == null)
							instance.Filter = global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						else
							global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						continue;
					case 32:

						instance.FilterParam = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
					case 40:

						instance.EventId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
				}
				
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;		
		}
		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}
		
		/// <summary>
		/// Field order on the wire is 1 to 5, whether or not the nested fields are present.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance)
		{
			// A scratch stream is needed because a nested message's length must be written before
			// its bytes, and that length is known only after serializing it.
			global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetId);
			
			if(instance.PointType != null)
			{
				stream.WriteByte(18);
				// Cleared before each nested field, since the same scratch stream serves both
				// PointType and Filter.
				msField.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.Serialize(msField, instance.PointType);
				// The length is taken from what the nested Serialize wrote and is written as a
				// varint prefix before the body.
				uint keyPointTypeSize = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyPointTypeSize);
				// GetBuffer exposes the whole backing array, which may be larger than the data, so
				// only keyPointTypeSize bytes are copied.
				stream.Write(msField.GetBuffer(), 0, (int)keyPointTypeSize);
			}
			if(instance.Filter != null)
			{
				stream.WriteByte(26);
				msField.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.Serialize(msField, instance.Filter);
				uint keyFilterSize = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyFilterSize);
				// Same copy for Filter; the bytes must leave msField before it is pushed back to
				// the stack below.
				stream.Write(msField.GetBuffer(), 0, (int)keyFilterSize);
			}
			
			stream.WriteByte(32);
			// A negative int widens to a sign-extended ulong, giving a ten-byte varint.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FilterParam);
			
			stream.WriteByte(40);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
			
			// Returned to the shared stack so later Serialize calls can reuse it.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Unlike Serialize, which writes straight into stream, this builds the full body in a
		/// temporary array first so its length is known for the prefix. Example: TargetId 1, no
		/// nested fields, FilterParam 0 and EventId 0 give 8, 1, 32, 0, 40, 0, so the prefix 6
		/// precedes those six bytes.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork instance)
		{
			byte[] data = global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSingleAllianceRankNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
