/*
 * Reads and writes a five-field protocol buffer message. TargetId, FilterParam and EventId travel
 * as varints under fields 1, 4 and 5, while PointType and Filter are nested messages under fields
 * 2 and 3, handed to their own types' Serialize and DeserializeLengthDelimited. Each decode path
 * loops over key bytes, fills known fields and skips the rest; the paths differ only in where they
 * stop: end of stream, a varint length prefix, or a length passed in. Serialize borrows one
 * scratch MemoryStream from ProtocolParser.Stack to size the nested fields and pushes it back when
 * done, while SerializeLengthDelimited goes through a temporary array instead.
 */
using System;

namespace Gen.Com.Elroria.Warlands.Protocol.Request.Ranking
{
	[global::System.Serializable]
	public class RequestGetSinglePlayerRankNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		public RequestGetSinglePlayerRankNetwork()
		{
		}
		
		/// <summary>
		/// Always encoded as field 1, so a value of 0 still appears on the wire and decodes back as
		/// 0.
		/// </summary>
		public int TargetId { get; set; }
		
		/// <summary>
		/// Encoded only while non-null; decoding leaves it null on a freshly created instance when
		/// field 2 is absent.
		/// </summary>
		public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork PointType { get; set; }
		
		public global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork Filter { get; set; }
		
		/// <summary>
		/// Encoded as field 4 on every call, zero included.
		/// </summary>
		public int FilterParam { get; set; }
		
		public int EventId { get; set; }
		
		/// <summary>
		/// Reuses this object as the decode target, so values from an earlier decode survive
		/// wherever the new buffer omits a field.
		/// </summary>
		public global::SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer,this);
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork Deserialize(global::System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork DeserializeLength(global::System.IO.Stream stream, int length)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The MemoryStream wraps buffer and Deserialize reads it to the end, so the whole array
		/// must hold exactly one message.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork Deserialize(byte[] buffer)
		{
			global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance = new global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork Deserialize(byte[] buffer, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// An empty stream is valid and yields the instance untouched; decoding stops only at end
		/// of stream.
		/// </summary>
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork Deserialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				
				switch (keyByte)
				{
					case 8:

						// Example: the bytes 8, 0x96, 0x01 give the varint 150, so TargetId
						// becomes 150.
						instance.TargetId = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);

						continue;
					case 18:

						// Reusing the existing PointType means two field-2 entries in one message
						// combine into one object instead of the second replacing the first.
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
				
				// Reached for any key byte outside the five handled values, such as an undeclared
				// field or a known field sent with a different wire type (field 1 as
				// length-delimited is key 10). Field 0 is rejected as corruption.
				var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			
			return instance;		
		}
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork DeserializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance)
		{
			// limit is absolute: the prefix value plus the position right after the prefix.
			// Example: a prefix of 5 whose read ends at position 1 sets limit to 6.
			long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Equality ends the message cleanly; overshooting means a field or nested message
				// ran past the declared size, and the reader throws.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				
				int keyByte = stream.ReadByte();
				// Within a declared length all the data must be present, so end of stream here
				// throws.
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
		
		public static global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork DeserializeLength(global::System.IO.Stream stream, int length, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance)
		{
			// Same bounds rule as the prefixed reader, but the count comes from the caller and no
			// prefix is consumed.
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
		/// Writes fields in number order, 1 through 5, with no length prefix of its own; nested
		/// fields are skipped entirely when null.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance)
		{
			// One scratch stream serves both nested fields, since each nested size must be known
			// before its prefix is written.
			global::System.IO.MemoryStream msField = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.TargetId);
			
			if(instance.PointType != null)
			{
				stream.WriteByte(18);
				// SetLength(0) discards bytes from an earlier use, so the size measured below
				// covers only PointType.
				msField.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.Serialize(msField, instance.PointType);
				uint keyPointTypeSize = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyPointTypeSize);
				// GetBuffer returns the backing array without copying, and it can be longer than
				// the data, hence the explicit count. Example: if PointType serializes to 3 bytes,
				// the stream gains 18, 3, then those 3 bytes.
				stream.Write(msField.GetBuffer(), 0, (int)keyPointTypeSize);
			}
			if(instance.Filter != null)
			{
				stream.WriteByte(26);
				// Cleared again so the PointType bytes written just above do not count toward
				// Filter's size.
				msField.SetLength(0);
				global::Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.Serialize(msField, instance.Filter);
				uint keyFilterSize = (uint)msField.Length;
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, keyFilterSize);
				stream.Write(msField.GetBuffer(), 0, (int)keyFilterSize);
			}
			
			stream.WriteByte(32);
			// The int is cast to ulong, so -1 becomes 0xFFFFFFFFFFFFFFFF and takes ten varint
			// bytes; the reader's int cast restores -1.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.FilterParam);
			
			stream.WriteByte(40);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.EventId);
			
			// Pushed back only after both nested copies are finished, leaving it free for the next
			// Serialize.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(msField);
		}
		
		/// <summary>
		/// ToArray returns just the written bytes, so callers get an array sized to the message.
		/// </summary>
		public static byte[] SerializeToBytes(global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Builds the body first to learn its length, then writes that length as a varint prefix.
		/// Example: an all-zero message with no nested fields encodes as 8, 0, 32, 0, 40, 0, so 6
		/// is written before it.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork instance)
		{
			byte[] data = global::Gen.Com.Elroria.Warlands.Protocol.Request.Ranking.RequestGetSinglePlayerRankNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
	
}
