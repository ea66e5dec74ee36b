/*
 * Wraps an attack-or-defense enum as a protocol buffer message with one varint field, number 1.
 * The Deserialize, DeserializeLengthDelimited and DeserializeLength overloads fill Value from a
 * stream, stopping at the stream's end, at a varint length prefix, or at a byte count the caller
 * gives, and they skip every other field. The remaining overloads just supply a new instance or
 * wrap a byte array in a MemoryStream. Serialize writes key byte 8 and the value, and the
 * byte-array and length-delimited writers build on it.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Data
{
	[System.Serializable]
	public class DataToolTierUsageNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Members have no explicit numbers, so ATTACK is 0 and DEFENSE is 1, and those are the
		/// numbers sent on the wire. Any other received number is kept as an unnamed value by the
		/// cast.
		/// </summary>
		public enum DataToolTierUsageType
		{
			ATTACK,
			DEFENSE
		}
		public DataToolTierUsageNetwork()
		{
		}

		/// <summary>
		/// A new instance holds ATTACK (0), and a message without field 1 leaves whatever value is
		/// already there.
		/// </summary>
		public DataToolTierUsageNetwork.DataToolTierUsageType Value { get; set; }

		public IProtoBuf ToObject(byte[] buffer)
		{
			return DataToolTierUsageNetwork.Deserialize(buffer, this);
		}

		public static DataToolTierUsageNetwork Deserialize(Stream stream)
		{
			DataToolTierUsageNetwork instance = new DataToolTierUsageNetwork();
			DataToolTierUsageNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static DataToolTierUsageNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataToolTierUsageNetwork instance = new DataToolTierUsageNetwork();
			DataToolTierUsageNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataToolTierUsageNetwork DeserializeLength(Stream stream, int length)
		{
			DataToolTierUsageNetwork instance = new DataToolTierUsageNetwork();
			DataToolTierUsageNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataToolTierUsageNetwork Deserialize(byte[] buffer)
		{
			DataToolTierUsageNetwork instance = new DataToolTierUsageNetwork();
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Reuses the given instance, so if the buffer has no field 1, its earlier Value survives.
		/// </summary>
		public static DataToolTierUsageNetwork Deserialize(byte[] buffer, DataToolTierUsageNetwork instance)
		{
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataToolTierUsageNetwork Deserialize(Stream stream, DataToolTierUsageNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
				
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						// Field number 0 is never valid in a key, so reaching it means the stream
						// is misaligned and parsing stops with an exception.
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					// Key byte 8 is field 1 with varint wire type. Field 1 sent with another wire
					// type falls to the default branch and is skipped.
					case 8:
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DataToolTierUsageType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public static DataToolTierUsageNetwork DeserializeLengthDelimited(Stream stream, DataToolTierUsageNetwork instance)
		{
			// Example: a prefix of 2 followed by 08 01 sets the limit two bytes past the prefix,
			// reads DEFENSE and stops exactly at the limit; overshooting it throws.
			long length = (long)ProtocolParser.ReadUInt32(stream);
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
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DataToolTierUsageType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}
		public static DataToolTierUsageNetwork DeserializeLength(Stream stream, int length, DataToolTierUsageNetwork instance)
		{
			// Takes the byte count from the caller instead of a prefix. The stream must report
			// Position for the limit to be computed.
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
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataToolTierUsageNetwork.DataToolTierUsageType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public byte[] ToBytes()
		{
			return DataToolTierUsageNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, DataToolTierUsageNetwork instance)
		{
			MemoryStream msSizeCalc = ProtocolParser.Stack.Pop();
			
			// Always written, so even ATTACK (0) serializes to 08 00 rather than to an empty
			// message.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			
			ProtocolParser.Stack.Push(msSizeCalc);
		}

		public static byte[] SerializeToBytes(DataToolTierUsageNetwork instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				DataToolTierUsageNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, DataToolTierUsageNetwork instance)
		{
			byte[] protoBytes = DataToolTierUsageNetwork.SerializeToBytes(instance);
			// With the size prefix, DEFENSE goes out as 02 08 01.
			ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
			stream.Write(protoBytes, 0, protoBytes.Length);
		}
	}
}
