/*
 * Carries one mission-type enum value as a protocol buffer message with a single varint field,
 * number 1. Three stream readers do the parsing: one ends at end of stream, one at a varint length
 * prefix, and one at a byte count the caller gives. The other Deserialize overloads and ToObject
 * only create an instance or wrap a byte array, then hand off to those readers. Serialize writes
 * key byte 8 and the value, and SerializeToBytes, ToBytes and SerializeLengthDelimited build on
 * it.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Data.Quest
{
	[System.Serializable]
	public class DataTimeMissionTypeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// A received number other than 0, 1 or 2 is still stored, since the enum cast in the
		/// readers does not check membership.
		/// </summary>
		public enum DataTimeMissionTypeType
		{
			DAILY = 0,
			ALLIANCE = 1,
			VIP = 2
		}
		public DataTimeMissionTypeNetwork()
		{
		}

		/// <summary>
		/// Holds DAILY (0) on a new instance. Readers assign it only when field 1 arrives, so a
		/// reused instance otherwise keeps its old value.
		/// </summary>
		public DataTimeMissionTypeNetwork.DataTimeMissionTypeType Value { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			return DataTimeMissionTypeNetwork.Deserialize(buffer, this);
		}

		public static DataTimeMissionTypeNetwork Deserialize(Stream stream)
		{
			DataTimeMissionTypeNetwork instance = new DataTimeMissionTypeNetwork();
			DataTimeMissionTypeNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static DataTimeMissionTypeNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataTimeMissionTypeNetwork instance = new DataTimeMissionTypeNetwork();
			DataTimeMissionTypeNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataTimeMissionTypeNetwork DeserializeLength(Stream stream, int length)
		{
			DataTimeMissionTypeNetwork instance = new DataTimeMissionTypeNetwork();
			DataTimeMissionTypeNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataTimeMissionTypeNetwork Deserialize(byte[] buffer)
		{
			DataTimeMissionTypeNetwork instance = new DataTimeMissionTypeNetwork();
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static DataTimeMissionTypeNetwork Deserialize(byte[] buffer, DataTimeMissionTypeNetwork instance)
		{
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataTimeMissionTypeNetwork Deserialize(Stream stream, DataTimeMissionTypeNetwork instance)
		{
			while (true)
			{
				// A -1 here is the normal end of the message, so an empty stream returns the
				// instance unchanged.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
				
					// Any other key, including field 1 with a non-varint wire type, is decoded
					// whole and its payload skipped, so unknown fields don't halt parsing.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					// Key byte 8 is field 1 with wire type 0 (1 << 3 | 0). If field 1 appears more
					// than once, each one overwrites the last, so the final value wins.
					case 8:
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DataTimeMissionTypeType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public static DataTimeMissionTypeNetwork DeserializeLengthDelimited(Stream stream, DataTimeMissionTypeNetwork instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			// Example: prefix 2 read at position 0 leaves Position at 1, so limit is 3 and the
			// loop stops right after body 08 02. The stream must be able to report Position.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
						
				int keyByte = stream.ReadByte();
				// Inside a declared length, running out of bytes is an error, not the end of the
				// message.
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
				
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DataTimeMissionTypeType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}
		public static DataTimeMissionTypeNetwork DeserializeLength(Stream stream, int length, DataTimeMissionTypeNetwork instance)
		{
			// Same bounds as the length-delimited reader, but no prefix is read. A length of 0
			// returns at once with Value untouched.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
						
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
				
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Data.Quest.DataTimeMissionTypeNetwork.DataTimeMissionTypeType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public byte[] ToBytes()
		{
			return DataTimeMissionTypeNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, DataTimeMissionTypeNetwork instance)
		{
			MemoryStream msSizeCalc = ProtocolParser.Stack.Pop();
			
			// Written even for DAILY (0), so the output is never empty; VIP gives 08 02.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			
			ProtocolParser.Stack.Push(msSizeCalc);
		}

		public static byte[] SerializeToBytes(DataTimeMissionTypeNetwork instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				DataTimeMissionTypeNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, DataTimeMissionTypeNetwork instance)
		{
			byte[] protoBytes = DataTimeMissionTypeNetwork.SerializeToBytes(instance);
			// The prefix is the body's byte count as a varint, so VIP goes out as 02 08 02, which
			// DeserializeLengthDelimited reads back.
			ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
			stream.Write(protoBytes, 0, protoBytes.Length);
		}
	}
}
