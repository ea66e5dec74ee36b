/*
 * Reads and writes one upgrade response in the protocol buffer wire format: a status, a repeated
 * list of entity updates, a varint level id, a production type and an upgrade slot, as fields 1 to
 * 5. The three stream readers share one loop that matches known one-byte keys, merges nested
 * messages into any already present, appends list entries and skips unknown fields. They differ
 * only in where the message ends: at the end of the stream, at a varint length prefix, or at a
 * length the caller gives. Serialize borrows a scratch MemoryStream from ProtocolParser.Stack to
 * measure each nested message before writing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;
using StatusCodeNetwork = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork;
using EntityUpdateNetwork = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityUpdateNetwork;
using ProductionTypeNetwork = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork;
using UnitLevelUpgradeNetwork = Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade.DataUnitLevelUpgradeNetwork;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade
{
	[Serializable]
	public class ResponseMilitaryUpgradeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Field 1, key byte 10 (1 &lt;&lt; 3 | wire type 2, length-delimited); left out of the
		/// output when null.
		/// </summary>
		public StatusCodeNetwork StatusCode
		{
			get;
			set;
		}

		/// <summary>
		/// Field 2, repeated, key byte 18. The readers Add to this list rather than replace it, so
		/// reusing an instance keeps earlier entries.
		/// </summary>
		public List<EntityUpdateNetwork> EntityUpdates
		{
			get;
			set;
		}

		/// <summary>
		/// Field 3, key byte 24 (3 &lt;&lt; 3 | wire type 0, varint); always written, even when
		/// zero. A negative value goes out as its 64-bit two's complement, and the (int) cast on
		/// read restores it: -1 becomes 0xFFFFFFFFFFFFFFFF and back to -1.
		/// </summary>
		public int LevelXmlId
		{
			get;
			set;
		}

		/// <summary>
		/// Field 4, key byte 34; omitted when null.
		/// </summary>
		public ProductionTypeNetwork Type
		{
			get;
			set;
		}

		/// <summary>
		/// Field 5, key byte 42; omitted when null.
		/// </summary>
		public UnitLevelUpgradeNetwork UpgradeSlot
		{
			get;
			set;
		}

		/// <summary>
		/// Parses into this object rather than a new one, so fields already set are merged or
		/// overwritten, and returns this.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static ResponseMilitaryUpgradeNetwork Deserialize(System.IO.Stream stream)
		{
			ResponseMilitaryUpgradeNetwork result = new ResponseMilitaryUpgradeNetwork();
			Deserialize(stream, result);
			return result;
		}

		public static ResponseMilitaryUpgradeNetwork DeserializeLengthDelimited(System.IO.Stream stream)
		{
			ResponseMilitaryUpgradeNetwork result = new ResponseMilitaryUpgradeNetwork();
			DeserializeLengthDelimited(stream, result);
			return result;
		}

		public static ResponseMilitaryUpgradeNetwork DeserializeLength(System.IO.Stream stream, int length)
		{
			ResponseMilitaryUpgradeNetwork result = new ResponseMilitaryUpgradeNetwork();
			DeserializeLength(stream, length, result);
			return result;
		}

		/// <summary>
		/// Treats the whole array as one message with no length prefix.
		/// </summary>
		public static ResponseMilitaryUpgradeNetwork Deserialize(byte[] buffer)
		{
			ResponseMilitaryUpgradeNetwork result = new ResponseMilitaryUpgradeNetwork();
			using (MemoryStream memory = new MemoryStream(buffer))
			{
				Deserialize((Stream)memory, result);
			}
			return result;
		}

		public static ResponseMilitaryUpgradeNetwork Deserialize(byte[] buffer, ResponseMilitaryUpgradeNetwork instance)
		{
			using (MemoryStream memory = new MemoryStream(buffer))
			{
				Deserialize((Stream)memory, instance);
			}
			return instance;
		}

		/// <summary>
		/// Reads until the stream ends, so the stream must hold nothing after this message. The
		/// switch matches only keys that fit in one byte, which holds for field numbers below 16.
		/// </summary>
		public static ResponseMilitaryUpgradeNetwork Deserialize(System.IO.Stream stream, ResponseMilitaryUpgradeNetwork instance)
		{
			// Created first so the field 2 case can always Add, and so a message with no entries
			// yields an empty list, not null.
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<EntityUpdateNetwork>();
			}
			while (true)
			{
				int keyByte = stream.ReadByte();
				// Here the end of the stream is the normal end of the message.
				if (keyByte == -1)
				{
					break;
				}
				switch (keyByte)
				{
					case 10:
						// A repeated field 1 merges into the status already read instead of
						// replacing it.
						if (instance.StatusCode == null)
						{
							instance.StatusCode = StatusCodeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							StatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						}
						continue;
					case 18:
						instance.EntityUpdates.Add(EntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if (instance.Type == null)
						{
							instance.Type = ProductionTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							ProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						}
						continue;
					case 42:
						if (instance.UpgradeSlot == null)
						{
							instance.UpgradeSlot = UnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							UnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.UpgradeSlot);
						}
						continue;
				}
				// For any other key, the full varint key is parsed starting from the byte already
				// read, and its value is skipped by wire type so unknown fields don't stop the
				// read.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is invalid in the format and means the stream is misaligned or
				// corrupt.
				if (key.Field == 0u)
				{
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// Bounded by a varint length read first. Example: at position 0, a one-byte prefix of 12
		/// gives limit 1 + 12 = 13. The stream must support Position.
		/// </summary>
		public static ResponseMilitaryUpgradeNetwork DeserializeLengthDelimited(System.IO.Stream stream, ResponseMilitaryUpgradeNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<EntityUpdateNetwork>();
			}
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Stopping exactly on the limit ends the message; landing past it means a field
				// overran the declared length.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the plain reader, running out of bytes before the limit is an error.
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
						{
							instance.StatusCode = StatusCodeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							StatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						}
						continue;
					case 18:
						instance.EntityUpdates.Add(EntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if (instance.Type == null)
						{
							instance.Type = ProductionTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							ProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						}
						continue;
					case 42:
						if (instance.UpgradeSlot == null)
						{
							instance.UpgradeSlot = UnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							UnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.UpgradeSlot);
						}
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0u)
				{
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		/// <summary>
		/// The caller supplies the length and no prefix is read, so the limit is the current
		/// position plus length.
		/// </summary>
		public static ResponseMilitaryUpgradeNetwork DeserializeLength(System.IO.Stream stream, int length, ResponseMilitaryUpgradeNetwork instance)
		{
			if (instance.EntityUpdates == null)
			{
				instance.EntityUpdates = new List<EntityUpdateNetwork>();
			}
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
					{
						break;
					}
					throw new ProtocolBufferException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				switch (keyByte)
				{
					case 10:
						if (instance.StatusCode == null)
						{
							instance.StatusCode = StatusCodeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							StatusCodeNetwork.DeserializeLengthDelimited(stream, instance.StatusCode);
						}
						continue;
					case 18:
						instance.EntityUpdates.Add(EntityUpdateNetwork.DeserializeLengthDelimited(stream));
						continue;
					case 24:
						instance.LevelXmlId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						if (instance.Type == null)
						{
							instance.Type = ProductionTypeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							ProductionTypeNetwork.DeserializeLengthDelimited(stream, instance.Type);
						}
						continue;
					case 42:
						if (instance.UpgradeSlot == null)
						{
							instance.UpgradeSlot = UnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream);
						}
						else
						{
							UnitLevelUpgradeNetwork.DeserializeLengthDelimited(stream, instance.UpgradeSlot);
						}
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0u)
				{
					throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public byte[] ToBytes()
		{
			return SerializeToBytes(this);
		}

		/// <summary>
		/// Writes fields in number order. Each nested message is first written into the scratch
		/// buffer so its length is known, then the length and the bytes are copied to stream.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, ResponseMilitaryUpgradeNetwork instance)
		{
			MemoryStream buffer = ProtocolParser.Stack.Pop();
			if (instance.StatusCode != null)
			{
				stream.WriteByte((byte)10);
				// Clears what the previous nested field left in the reused buffer.
				buffer.SetLength(0L);
				StatusCodeNetwork.Serialize(buffer, instance.StatusCode);
				uint statusLength = (uint)buffer.Length;
				ProtocolParser.WriteUInt32(stream, statusLength);
				// GetBuffer returns the whole backing array, which can be longer than the data, so
				// only statusLength bytes are copied.
				stream.Write(buffer.GetBuffer(), 0, (int)statusLength);
			}
			if (instance.EntityUpdates != null)
			{
				foreach (EntityUpdateNetwork update in instance.EntityUpdates)
				{
					stream.WriteByte((byte)18);
					buffer.SetLength(0L);
					EntityUpdateNetwork.Serialize(buffer, update);
					uint updateLength = (uint)buffer.Length;
					ProtocolParser.WriteUInt32(stream, updateLength);
					stream.Write(buffer.GetBuffer(), 0, (int)updateLength);
				}
			}
			stream.WriteByte((byte)24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LevelXmlId);
			if (instance.Type != null)
			{
				stream.WriteByte((byte)34);
				buffer.SetLength(0L);
				ProductionTypeNetwork.Serialize(buffer, instance.Type);
				uint typeLength = (uint)buffer.Length;
				ProtocolParser.WriteUInt32(stream, typeLength);
				stream.Write(buffer.GetBuffer(), 0, (int)typeLength);
			}
			if (instance.UpgradeSlot != null)
			{
				stream.WriteByte((byte)42);
				buffer.SetLength(0L);
				UnitLevelUpgradeNetwork.Serialize(buffer, instance.UpgradeSlot);
				uint slotLength = (uint)buffer.Length;
				ProtocolParser.WriteUInt32(stream, slotLength);
				stream.Write(buffer.GetBuffer(), 0, (int)slotLength);
			}
			// Returns the scratch buffer to the shared stack for later calls.
			ProtocolParser.Stack.Push(buffer);
		}

		/// <summary>
		/// ToArray copies only the written bytes, with no length prefix.
		/// </summary>
		public static byte[] SerializeToBytes(ResponseMilitaryUpgradeNetwork instance)
		{
			using (MemoryStream memory = new MemoryStream())
			{
				Serialize(memory, instance);
				return memory.ToArray();
			}
		}

		/// <summary>
		/// Writes a varint byte-length prefix first, the layout DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(System.IO.Stream stream, ResponseMilitaryUpgradeNetwork instance)
		{
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
	}
}
