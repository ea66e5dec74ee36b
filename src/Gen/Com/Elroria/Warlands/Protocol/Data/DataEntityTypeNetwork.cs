/*
 * Converts a single entity-kind enum to and from a one-field protocol buffer message.
 * DataEntityTokenNetwork embeds it as a nested, length-prefixed field. As in the sibling types,
 * every Deserialize overload runs the same key loop and differs only in where it stops. Serialize
 * always writes the value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Protocol.Data
{
	[global::System.Serializable]
	public class DataEntityTypeNetwork : IProtoBuf
	{
		/// <summary>
		/// Wire values for Value. The numbers, not the names, are what travel over the wire, so
		/// renumbering a member changes how existing data decodes.
		/// </summary>
		public enum DataEntityTypeType
		{
			AREA = 0,
			HERO = 1,
			PLAYER = 2,
			ALLIANCE = 3,
			ALLIANCE_MEMBER = 4,
			FACTION = 5,
			BATTLE = 6,
			QUESTS = 7,
			MAILBOX = 8,
			MAILBODY = 9,
			VILLAIN = 10,
			PLAYER_LOGIN = 11,
			EVENTS = 12,
			ALLIANCE_EVENTS = 13,
			TRANSFER = 14,
			EQUIPMENT = 15,
			ALLIANCE_WAR = 16,
			BOSS_MONSTER = 17,
			TREASURE = 18,
			TRADING = 19,
			OUTPOST = 20,
			ALLIANCE_HELP = 21,
		}

		public DataEntityTypeNetwork()
		{
		}
		
		/// <summary>
		/// Field 1, varint. A fresh instance starts as AREA (0), and a message without field 1
		/// leaves it that way.
		/// </summary>
		public DataEntityTypeType Value { get; set; }

		#region ToObject
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}
		#endregion

		#region Deserialize methods
		public static DataEntityTypeNetwork Deserialize(Stream stream)
		{
			DataEntityTypeNetwork instance = new DataEntityTypeNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		public static DataEntityTypeNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataEntityTypeNetwork instance = new DataEntityTypeNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataEntityTypeNetwork DeserializeLength(Stream stream, int length)
		{
			DataEntityTypeNetwork instance = new DataEntityTypeNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataEntityTypeNetwork Deserialize(byte[] buffer)
		{
			DataEntityTypeNetwork instance = new DataEntityTypeNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataEntityTypeNetwork Deserialize(byte[] buffer, DataEntityTypeNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until the stream ends and so consumes all the remaining bytes.
		/// </summary>
		public static DataEntityTypeNetwork Deserialize(Stream stream, DataEntityTypeNetwork instance)
		{
			int keyByte;
			while ((keyByte = stream.ReadByte()) != -1)
				switch (keyByte)
				{
					case 8:
						// The cast performs no range check. A wire value such as 40 becomes an
						// unnamed DataEntityTypeType holding 40 rather than causing an error.
						instance.Value = (DataEntityTypeType)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			return instance;
		}

		public static DataEntityTypeNetwork DeserializeLengthDelimited(Stream stream, DataEntityTypeNetwork instance)
		{
			// The prefix becomes the absolute end position. For the nested bytes 02 08 01, reading
			// starts after 02 and ends two bytes later.
			long Length = (long)ProtocolParser.ReadUInt32(stream);
			Length += stream.Position;
			while (stream.Position < Length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.Value = (DataEntityTypeType)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != Length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}

		public static DataEntityTypeNetwork DeserializeLength(Stream stream, int length, DataEntityTypeNetwork instance)
		{
			// Uses the caller's length instead of reading a prefix.
			long Length = stream.Position + length;
			while (stream.Position < Length)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.Value = (DataEntityTypeType)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			if (stream.Position != Length)
				throw new ProtocolBufferException("Read past max limit");
			return instance;
		}
		#endregion


		public byte[] ToBytes()
		{
			return DataEntityTypeNetwork.SerializeToBytes(this);
		}

		#region Serialize methods
		/// <summary>
		/// Writes only field 1, even for AREA. For example, TREASURE (18) becomes 08 12, and AREA
		/// becomes 08 00.
		/// </summary>
		public static void Serialize(Stream stream, DataEntityTypeNetwork instance)
		{
			MemoryStream ms = ProtocolParser.Stack.Pop();
			
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);


			// Returns the borrowed buffer to the shared stack, balancing the Pop above.
			ProtocolParser.Stack.Push(ms);
		}

		public static byte[] SerializeToBytes(DataEntityTypeNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataEntityTypeNetwork.Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The result is the size prefix followed by the body. For HERO that is 02 08 01.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataEntityTypeNetwork instance)
		{
			byte[] buffer = DataEntityTypeNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

	}

}
