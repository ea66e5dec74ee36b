/*
 * Carries a single world-map object status enum as a protocol buffers message whose only field is
 * field 1, converting it to and from bytes with the SilentOrbit ProtocolParser helpers. Its three
 * read loops follow the hero message's pattern. One reads to the end of the stream, one reads a
 * varint length prefix first, and one takes the length from the caller; each stores field 1 and
 * skips any other field. DataWorldMapHeroNetwork reads and writes this message as its nested field
 * 5.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Xml.Object;
using Gen.Com.Elroria.Warlands.Worldmap.Util;


namespace Gen.Com.Elroria.Warlands.Worldmap.Entity.Api
{
	[global::System.Serializable]
	public class DataWorldMapObjectStatusNetwork : IProtoBuf
	{
		public DataWorldMapObjectStatusNetwork()
		{
		}
		/// <summary>
		/// Field 1 (key byte 8). A newly created instance starts at IN_HOME_CASTLE (0) and keeps
		/// that value if the data it reads has no field 1.
		/// </summary>
		public DataWorldMapObjectStatusType Value
		{
			get;
			set;
		}

		/// <summary>
		/// Merges into this instance, so Value keeps its current setting if the buffer lacks field
		/// 1.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return (DataWorldMapObjectStatusNetwork.Deserialize(buffer, this));
		}

		/// <summary>
		/// Reads to the end of the stream; the length-delimited form is the one to use when more
		/// data follows.
		/// </summary>
		public static DataWorldMapObjectStatusNetwork Deserialize(Stream stream)
		{
			DataWorldMapObjectStatusNetwork instance = new DataWorldMapObjectStatusNetwork();
			DataWorldMapObjectStatusNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static DataWorldMapObjectStatusNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataWorldMapObjectStatusNetwork instance = new DataWorldMapObjectStatusNetwork();
			DataWorldMapObjectStatusNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataWorldMapObjectStatusNetwork DeserializeLength(Stream stream, int length)
		{
			DataWorldMapObjectStatusNetwork instance = new DataWorldMapObjectStatusNetwork();
			DataWorldMapObjectStatusNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataWorldMapObjectStatusNetwork Deserialize(byte[] buffer)
		{
			DataWorldMapObjectStatusNetwork instance = new DataWorldMapObjectStatusNetwork();
			using (var ms = new MemoryStream(buffer))
				DataWorldMapObjectStatusNetwork.Deserialize(ms, instance);
			return instance;
		}

		public static DataWorldMapObjectStatusNetwork Deserialize(byte[] buffer, DataWorldMapObjectStatusNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				DataWorldMapObjectStatusNetwork.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads key bytes until the stream ends. Key 8 (field 1, varint) sets Value, and the last
		/// occurrence wins.
		/// </summary>
		public static DataWorldMapObjectStatusNetwork Deserialize(Stream stream, DataWorldMapObjectStatusNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					case 8:
						// The enum cast does no range check, so a number outside the declared
						// members, such as 9, is kept as an undefined enum value.
						instance.Value = (DataWorldMapObjectStatusType)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Any other key is decoded in full. Field 0 is rejected, and every other
						// field is skipped by wire type so unknown fields do not stop parsing.
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}

		public static DataWorldMapObjectStatusNetwork DeserializeLengthDelimited(Stream stream, DataWorldMapObjectStatusNetwork instance)
		{
			// The limit is an absolute stream position: the prefix value plus the position just
			// after the prefix.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if(stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				// Within a bounded message the stream may not end before the limit.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.Value = (DataWorldMapObjectStatusType)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}

		public static DataWorldMapObjectStatusNetwork DeserializeLength(Stream stream, int length, DataWorldMapObjectStatusNetwork instance)
		{
			// The caller gives the length, so no prefix is read from the stream.
			long limit = stream.Position + length;
			while (true)
			{
				if(stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.Value = (DataWorldMapObjectStatusType)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							case 0:
								throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						}
						ProtocolParser.SkipKey(stream, key);
						break;
				}
			}
			
			return instance;
		}

		public byte[] ToBytes()
		{
			return DataWorldMapObjectStatusNetwork.SerializeToBytes(this);
		}

		/// <summary>
		/// Value is always written, even when it is 0. For example, ON_WORLD_MAP_BATTLE becomes the
		/// bytes 0x08 0x03 and IN_HOME_CASTLE becomes 0x08 0x00.
		/// </summary>
		public static void Serialize(Stream stream, DataWorldMapObjectStatusNetwork instance)
		{
			var scratch1 = ProtocolParser.Stack.Pop();
			
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			
			ProtocolParser.Stack.Push(scratch1);
		}

		public static byte[] SerializeToBytes(DataWorldMapObjectStatusNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataWorldMapObjectStatusNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Writes the serialized bytes behind a varint length, so a default status produces 0x02
		/// 0x08 0x00.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataWorldMapObjectStatusNetwork instance)
		{
			byte[] data = DataWorldMapObjectStatusNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
        
		/// <summary>
		/// The numeric values, not the names, are what go on the wire, so renumbering a member
		/// changes what existing data decodes to.
		/// </summary>
		public enum DataWorldMapObjectStatusType
		{
			IN_HOME_CASTLE = 0,
			ON_WORLD_MAP = 1,
			ON_WORLD_MAP_MOVING = 2,
			ON_WORLD_MAP_BATTLE = 3,
			ON_WORLD_MAP_FLEEING = 4,
			ON_WORLD_MAP_CASTLE = 5,
			IN_CAVE = 6,
			ON_WORLD_MAP_STATIONED = 7,
			ON_WORLD_MAP_OUTPOST = 8,
		}

	}
	
}
