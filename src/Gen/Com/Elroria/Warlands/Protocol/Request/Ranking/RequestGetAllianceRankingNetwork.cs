/*
 * Converts the alliance ranking request to and from protocol buffer bytes. Deserialize(Stream)
 * reads until the stream ends, DeserializeLengthDelimited reads a varint byte count and stops at
 * it, and DeserializeLength uses a count the caller gives. The byte[] overloads and ToObject go
 * through the Stream reader, and every reader fills an instance that may already hold values.
 * Nested PointType and Filter are merged into existing objects, while the ints and TargetName are
 * overwritten. Serialize builds the nested messages in a borrowed scratch stream so their lengths
 * can be written first, and SerializeLengthDelimited adds a prefix for the whole message.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.IO;
using System.Text;
namespace Gen.Com.Elroria.Warlands.Protocol.Request.Ranking
{
	/// <summary>
	/// Protobuf message for an alliance ranking request, the player ranking request's fields 1 to 6
	/// (no kingdom). Serialize always writes the int fields, even at zero, and writes TargetName,
	/// PointType and Filter only when they are non-null.
	/// </summary>
	[Serializable]
	public class RequestGetAllianceRankingNetwork : IProtoBuf
	{
		public int Index
		{
			get;
			set;
		}
		public string TargetName
		{
			get;
			set;
		}
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork PointType
		{
			get;
			set;
		}
		public Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork Filter
		{
			get;
			set;
		}
		public int FilterParam
		{
			get;
			set;
		}
		public int EventId
		{
			get;
			set;
		}
		public IProtoBuf ToObject(byte[] buffer)
		{
			// Fills this instance, so values from earlier reads remain unless the buffer
			// overwrites them.
			return RequestGetAllianceRankingNetwork.Deserialize(buffer, this);
		}
		/// <summary>
		/// The stream must hold exactly this message, because reading stops only at the end of the
		/// stream.
		/// </summary>
		public static RequestGetAllianceRankingNetwork Deserialize(Stream stream)
		{
			RequestGetAllianceRankingNetwork requestGetAllianceRankingNetwork = new RequestGetAllianceRankingNetwork();
			RequestGetAllianceRankingNetwork.Deserialize(stream, requestGetAllianceRankingNetwork);
			return requestGetAllianceRankingNetwork;
		}
		public static RequestGetAllianceRankingNetwork DeserializeLengthDelimited(Stream stream)
		{
			RequestGetAllianceRankingNetwork requestGetAllianceRankingNetwork = new RequestGetAllianceRankingNetwork();
			RequestGetAllianceRankingNetwork.DeserializeLengthDelimited(stream, requestGetAllianceRankingNetwork);
			return requestGetAllianceRankingNetwork;
		}
		public static RequestGetAllianceRankingNetwork DeserializeLength(Stream stream, int length)
		{
			RequestGetAllianceRankingNetwork requestGetAllianceRankingNetwork = new RequestGetAllianceRankingNetwork();
			RequestGetAllianceRankingNetwork.DeserializeLength(stream, length, requestGetAllianceRankingNetwork);
			return requestGetAllianceRankingNetwork;
		}
		/// <summary>
		/// Works like Deserialize(Stream) on a MemoryStream over the buffer, and the MemoryStream
		/// is disposed afterwards.
		/// </summary>
		public static RequestGetAllianceRankingNetwork Deserialize(byte[] buffer)
		{
			RequestGetAllianceRankingNetwork requestGetAllianceRankingNetwork = new RequestGetAllianceRankingNetwork();
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				RequestGetAllianceRankingNetwork.Deserialize(memoryStream, requestGetAllianceRankingNetwork);
			}
			return requestGetAllianceRankingNetwork;
		}
		public static RequestGetAllianceRankingNetwork Deserialize(byte[] buffer, RequestGetAllianceRankingNetwork instance)
		{
			using (MemoryStream memoryStream = new MemoryStream(buffer))
			{
				RequestGetAllianceRankingNetwork.Deserialize(memoryStream, instance);
			}
			return instance;
		}
		public static RequestGetAllianceRankingNetwork Deserialize(Stream stream, RequestGetAllianceRankingNetwork instance)
		{
			while (true)
			{
				// Tag bytes are matched as single bytes. 8 is field 1 varint, 18 field 2
				// length-delimited, 26 field 3, 34 field 4, then 40 and 48 are fields 5 and 6 as
				// varints. Any other byte falls through to the general key reader.
				int num = stream.ReadByte();
				if (num == -1)
				{
					// Here -1 is the normal end of the message, not an error.
					break;
				}
				switch (num)
				{
				case 8:
					// The varint is read as 64 bits and cast to int; in an unchecked context the
					// low 32 bits are kept, so a negative Index written as a sign-extended
					// ten-byte varint reads back unchanged.
					instance.Index = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 18:
					instance.TargetName = ProtocolParser.ReadString(stream);
					continue;
				case 26:
					// A second field 3 is merged into the PointType already read rather than
					// replacing it, and Filter below is handled the same way.
					if (instance.PointType == null)
					{
						instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
					}
					continue;
				case 34:
					if (instance.Filter == null)
					{
						instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
					}
					continue;
				case 40:
					instance.FilterParam = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 48:
					instance.EventId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				default:
				{
					// Field number 0 is never valid, so it signals a corrupt or misaligned stream;
					// any other unknown field is skipped by its wire type and not kept.
					Key key = ProtocolParser.ReadKey((byte)num, stream);
					uint field = key.Field;
					if (field == 0u)
					{
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					continue;
				}
				}
			}
			return instance;
		}
		public static RequestGetAllianceRankingNetwork DeserializeLengthDelimited(Stream stream, RequestGetAllianceRankingNetwork instance)
		{
			// The varint byte count becomes an absolute end position, which needs a stream whose
			// Position can be read.
			long num = (long)((ulong)ProtocolParser.ReadUInt32(stream));
			num += stream.Position;
			while (true)
			{
				// Checked before each key: reaching the end exactly finishes the read, while
				// passing it means the last field crossed the boundary, so it throws.
				if (stream.Position >= num)
				{
					if (stream.Position == num)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				else
				{
					int num2 = stream.ReadByte();
					if (num2 == -1)
					{
						// Inside the announced length, the end of the stream is an error rather
						// than the end of the message.
						throw new EndOfStreamException();
					}
					switch (num2)
					{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.TargetName = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						if (instance.PointType == null)
						{
							instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						}
						continue;
					case 34:
						if (instance.Filter == null)
						{
							instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						}
						continue;
					case 40:
						instance.FilterParam = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.EventId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)num2, stream);
						uint field = key.Field;
						if (field == 0u)
						{
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
					}
				}
			}
			return instance;
		}
		public static RequestGetAllianceRankingNetwork DeserializeLength(Stream stream, int length, RequestGetAllianceRankingNetwork instance)
		{
			// The byte count comes from the caller, so no prefix is read from the stream.
			long num = stream.Position + (long)length;
			while (true)
			{
				if (stream.Position >= num)
				{
					if (stream.Position == num)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				else
				{
					int num2 = stream.ReadByte();
					if (num2 == -1)
					{
						throw new EndOfStreamException();
					}
					switch (num2)
					{
					case 8:
						instance.Index = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.TargetName = ProtocolParser.ReadString(stream);
						continue;
					case 26:
						if (instance.PointType == null)
						{
							instance.PointType = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.DeserializeLengthDelimited(stream, instance.PointType);
						}
						continue;
					case 34:
						if (instance.Filter == null)
						{
							instance.Filter = Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.DeserializeLengthDelimited(stream, instance.Filter);
						}
						continue;
					case 40:
						instance.FilterParam = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.EventId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
					{
						Key key = ProtocolParser.ReadKey((byte)num2, stream);
						uint field = key.Field;
						if (field == 0u)
						{
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
						continue;
					}
					}
				}
			}
			return instance;
		}
		public byte[] ToBytes()
		{
			return RequestGetAllianceRankingNetwork.SerializeToBytes(this);
		}
		public static void Serialize(Stream stream, RequestGetAllianceRankingNetwork instance)
		{
			// The scratch stream is taken once and reused for both nested messages, and it is
			// cleared with SetLength(0) before each one.
			MemoryStream memoryStream = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			// Example: Index -1 becomes ulong.MaxValue and is written as key 8 followed by ten
			// varint bytes, while Index 0 gives just 8, 0.
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.Index));
			// A null TargetName is left out and reads back as null; the int fields have no absent
			// state and are written even at zero.
			if (instance.TargetName != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TargetName));
			}
			if (instance.PointType != null)
			{
				stream.WriteByte(26);
				memoryStream.SetLength(0L);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingPointTypeNetwork.Serialize(memoryStream, instance.PointType);
				uint value = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, value);
				// Only Length bytes are copied, because GetBuffer may return an internal array
				// longer than the content.
				stream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
			}
			if (instance.Filter != null)
			{
				stream.WriteByte(34);
				memoryStream.SetLength(0L);
				Gen.Com.Elroria.Warlands.Protocol.Data.DataRankingFilterNetwork.Serialize(memoryStream, instance.Filter);
				uint value2 = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, value2);
				stream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
			}
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.FilterParam));
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64(stream, (ulong)((long)instance.EventId));
			// Returns the scratch stream so later calls can reuse it.
			ProtocolParser.Stack.Push(memoryStream);
		}
		public static byte[] SerializeToBytes(RequestGetAllianceRankingNetwork instance)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				RequestGetAllianceRankingNetwork.Serialize(memoryStream, instance);
				result = memoryStream.ToArray();
			}
			return result;
		}
		public static void SerializeLengthDelimited(Stream stream, RequestGetAllianceRankingNetwork instance)
		{
			// The message is serialized to an array first so its byte count can go in front of it.
			// Example: with TargetName, PointType and Filter null and all ints zero, the body is
			// 8, 0, 40, 0, 48, 0, so this writes 6 followed by those six bytes.
			byte[] buffer = RequestGetAllianceRankingNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
