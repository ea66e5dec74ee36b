/*
 * Reads and writes one production-slot record in the protobuf wire format: two integer ids, two
 * nested messages and five more integers, identified on the wire by fields 1 to 8. Each
 * `Deserialize*` entry point creates or takes an instance and feeds it to one of three parsing
 * loops. The plain stream loop stops at end of stream. The length-delimited and fixed-length loops
 * stop at a computed end position. `Serialize` writes every integer field and only the non-null
 * nested messages. Nested messages are first built in a pooled `MemoryStream` borrowed from
 * `ProtocolParser.Stack`, so that their byte length can be written before their bytes.
 */
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Data.Area
{
	[Serializable]
	public class DataIMilitaryProductionSlotNetwork : IProtoBuf
	{
		public int AreaId
		{
			get;
			set;
		}

		public DataMilitaryProductionTypeNetwork ProductionType
		{
			get;
			set;
		}

		public DataMilitaryProductionSlotStateNetwork DoubleState
		{
			get;
			set;
		}

		public int ProcessId
		{
			get;
			set;
		}

		public int XmlId
		{
			get;
			set;
		}

		public int TotalAmount
		{
			get;
			set;
		}

		public int TimeLeft
		{
			get;
			set;
		}

		public int TimeTotal
		{
			get;
			set;
		}

		/// <summary>
		/// Parses the buffer into this same instance rather than a new one. Fields absent from the
		/// buffer keep their current values.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		/// <summary>
		/// Reads until the stream reports end of stream, so the stream must hold exactly one
		/// message and nothing after it.
		/// </summary>
		public static DataIMilitaryProductionSlotNetwork Deserialize(Stream stream)
		{
			DataIMilitaryProductionSlotNetwork dataIMilitaryProductionSlotNetwork = new DataIMilitaryProductionSlotNetwork();
			Deserialize(stream, dataIMilitaryProductionSlotNetwork);
			return dataIMilitaryProductionSlotNetwork;
		}

		/// <summary>
		/// Expects a varint byte-count prefix and then reads only that many bytes, which lets
		/// several messages follow one another in one stream.
		/// </summary>
		public static DataIMilitaryProductionSlotNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataIMilitaryProductionSlotNetwork dataIMilitaryProductionSlotNetwork = new DataIMilitaryProductionSlotNetwork();
			DeserializeLengthDelimited(stream, dataIMilitaryProductionSlotNetwork);
			return dataIMilitaryProductionSlotNetwork;
		}

		/// <summary>
		/// The caller supplies the byte count instead of reading a prefix. The loop is the same as
		/// the length-delimited one.
		/// </summary>
		public static DataIMilitaryProductionSlotNetwork DeserializeLength(Stream stream, int length)
		{
			DataIMilitaryProductionSlotNetwork dataIMilitaryProductionSlotNetwork = new DataIMilitaryProductionSlotNetwork();
			DeserializeLength(stream, length, dataIMilitaryProductionSlotNetwork);
			return dataIMilitaryProductionSlotNetwork;
		}

		public static DataIMilitaryProductionSlotNetwork Deserialize(byte[] buffer)
		{
			DataIMilitaryProductionSlotNetwork dataIMilitaryProductionSlotNetwork = new DataIMilitaryProductionSlotNetwork();
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				Deserialize(stream, dataIMilitaryProductionSlotNetwork);
			}
			return dataIMilitaryProductionSlotNetwork;
		}

		public static DataIMilitaryProductionSlotNetwork Deserialize(byte[] buffer, DataIMilitaryProductionSlotNetwork instance)
		{
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				Deserialize(stream, instance);
			}
			return instance;
		}

		/// <summary>
		/// Each tag byte is (field number &lt;&lt; 3) | wire type. Known single-byte tags are
		/// handled inline, and anything else is decoded as a full key and skipped. An empty stream
		/// returns the instance unchanged.
		/// </summary>
		public static DataIMilitaryProductionSlotNetwork Deserialize(Stream stream, DataIMilitaryProductionSlotNetwork instance)
		{
			while (true)
			{
				int num = stream.ReadByte();
				switch (num)
				{
				// End of stream is the normal way this loop finishes.
				case -1:
					return instance;
				case 8:
					// Negative ints are written as sign-extended 64-bit varints. For example, -1
					// becomes 0xFFFFFFFFFFFFFFFF, and this cast truncates it back to -1.
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				// Tag 18 is field 2 with wire type 2 (length-delimited). A second occurrence is
				// merged into the existing object instead of replacing it.
				case 18:
					if (instance.ProductionType == null)
					{
						instance.ProductionType = DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
					}
					continue;
				case 26:
					if (instance.DoubleState == null)
					{
						instance.DoubleState = DataMilitaryProductionSlotStateNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						DataMilitaryProductionSlotStateNetwork.DeserializeLengthDelimited(stream, instance.DoubleState);
					}
					continue;
				case 32:
					instance.ProcessId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 40:
					instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 48:
					instance.TotalAmount = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 56:
					instance.TimeLeft = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 64:
					instance.TimeTotal = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				// Reached for tags these cases do not list, including multi-byte keys for higher
				// field numbers. Their payload is skipped according to the key's wire type.
				Key key = ProtocolParser.ReadKey((byte)num, stream);
				uint field = key.Field;
				if (field == 0)
				{
					// This break leaves the while loop, not the switch, so field 0 falls through
					// to the exception below.
					break;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
		}

		public static DataIMilitaryProductionSlotNetwork DeserializeLengthDelimited(Stream stream, DataIMilitaryProductionSlotNetwork instance)
		{
			// The end position is the varint length plus the position just after the prefix. For
			// example, a prefix of 12 read ending at position 5 gives an end of 17.
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (stream.Position < num)
			{
				int num2 = stream.ReadByte();
				// Inside a bounded region, running out of bytes is an error, unlike in the
				// unbounded loop.
				if (num2 == -1)
				{
					throw new EndOfStreamException();
				}
				switch (num2)
				{
				case 8:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 18:
					if (instance.ProductionType == null)
					{
						instance.ProductionType = DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
					}
					break;
				case 26:
					if (instance.DoubleState == null)
					{
						instance.DoubleState = DataMilitaryProductionSlotStateNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						DataMilitaryProductionSlotStateNetwork.DeserializeLengthDelimited(stream, instance.DoubleState);
					}
					break;
				case 32:
					instance.ProcessId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 40:
					instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 48:
					instance.TotalAmount = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 56:
					instance.TimeLeft = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 64:
					instance.TimeTotal = (int)ProtocolParser.ReadUInt64(stream);
					break;
				default:
				{
					Key key = ProtocolParser.ReadKey((byte)num2, stream);
					uint field = key.Field;
					if (field == 0)
					{
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					break;
				}
				}
			}
			// A field whose value crosses the end position leaves Position past the end, which is
			// reported as an error here.
			if (stream.Position == num)
			{
				return instance;
			}
			throw new ProtocolBufferException("Read past max limit");
		}

		public static DataIMilitaryProductionSlotNetwork DeserializeLength(Stream stream, int length, DataIMilitaryProductionSlotNetwork instance)
		{
			// The end is counted from the current position, so the stream must already sit at the
			// first tag byte.
			long num = stream.Position + length;
			while (stream.Position < num)
			{
				int num2 = stream.ReadByte();
				if (num2 == -1)
				{
					throw new EndOfStreamException();
				}
				switch (num2)
				{
				case 8:
					instance.AreaId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 18:
					if (instance.ProductionType == null)
					{
						instance.ProductionType = DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						DataMilitaryProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.ProductionType);
					}
					break;
				case 26:
					if (instance.DoubleState == null)
					{
						instance.DoubleState = DataMilitaryProductionSlotStateNetwork.DeserializeLengthDelimited(stream);
					}
					else
					{
						DataMilitaryProductionSlotStateNetwork.DeserializeLengthDelimited(stream, instance.DoubleState);
					}
					break;
				case 32:
					instance.ProcessId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 40:
					instance.XmlId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 48:
					instance.TotalAmount = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 56:
					instance.TimeLeft = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 64:
					instance.TimeTotal = (int)ProtocolParser.ReadUInt64(stream);
					break;
				default:
				{
					Key key = ProtocolParser.ReadKey((byte)num2, stream);
					uint field = key.Field;
					if (field == 0)
					{
						throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
					}
					ProtocolParser.SkipKey(stream, key);
					break;
				}
				}
			}
			if (stream.Position == num)
			{
				return instance;
			}
			throw new ProtocolBufferException("Read past max limit");
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Writes fields in ascending field-number order. There is no outer length prefix. The
		/// nested messages are the only optional output.
		/// </summary>
		public static void Serialize(Stream stream, DataIMilitaryProductionSlotNetwork instance)
		{
			// The pooled stream is shared by both nested fields and must be pushed back at the
			// end.
			MemoryStream memoryStream = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.AreaId);
			if (instance.ProductionType != null)
			{
				stream.WriteByte(18);
				// Clearing the length is needed because the same pooled stream may still hold the
				// previous nested message or earlier use.
				memoryStream.SetLength(0L);
				DataMilitaryProductionTypeNetwork.Serialize(memoryStream, instance.ProductionType);
				// GetBuffer can return more bytes than were written, so only the first `value`
				// bytes are copied after the length prefix.
				uint value = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, value);
				stream.Write(memoryStream.GetBuffer(), 0, (int)value);
			}
			if (instance.DoubleState != null)
			{
				stream.WriteByte(26);
				memoryStream.SetLength(0L);
				DataMilitaryProductionSlotStateNetwork.Serialize(memoryStream, instance.DoubleState);
				uint value2 = (uint)memoryStream.Length;
				ProtocolParser.WriteUInt32(stream, value2);
				stream.Write(memoryStream.GetBuffer(), 0, (int)value2);
			}
			// Integer fields are written even when they are zero, so every serialized record
			// carries all six.
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ProcessId);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.XmlId);
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalAmount);
			stream.WriteByte(56);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeLeft);
			stream.WriteByte(64);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.TimeTotal);
			ProtocolParser.Stack.Push(memoryStream);
		}

		public static byte[] SerializeToBytes(DataIMilitaryProductionSlotNetwork instance)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				Serialize(memoryStream, instance);
				return memoryStream.ToArray();
			}
		}

		/// <summary>
		/// Serializes into a separate array first so that the byte count is known for the varint
		/// prefix.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataIMilitaryProductionSlotNetwork instance)
		{
			byte[] array = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)array.Length);
			stream.Write(array, 0, array.Length);
		}
	}
}
