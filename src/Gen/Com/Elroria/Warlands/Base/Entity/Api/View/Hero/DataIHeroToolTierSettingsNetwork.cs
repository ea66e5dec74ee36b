/*
 * Reads and writes a record made of one integer id and two lists of booleans, using the protobuf
 * wire format. Field 1 holds the id, and fields 2 and 3 hold one varint per list element. The
 * three deserializing loops first make sure both lists exist. Each boolean read is then appended,
 * so parsing into an instance that already holds items adds to its lists rather than replacing
 * them. Serialization writes the id, then each element of each non-null list under its own tag, in
 * list order.
 */
using SilentOrbit.ProtocolBuffers;
using System;
using System.Collections.Generic;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Hero
{
	[Serializable]
	public class DataIHeroToolTierSettingsNetwork : IProtoBuf
	{
		public int EntityId
		{
			get;
			set;
		}

		/// <summary>
		/// Each element travels as its own tagged entry, so the list length is the number of tag-16
		/// entries read.
		/// </summary>
		public List<bool> AttackToolSettings
		{
			get;
			set;
		}

		public List<bool> DefenseToolSettings
		{
			get;
			set;
		}

		/// <summary>
		/// Because parsing appends, calling this on an instance whose lists are already filled
		/// extends them.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static DataIHeroToolTierSettingsNetwork Deserialize(Stream stream)
		{
			DataIHeroToolTierSettingsNetwork dataIHeroToolTierSettingsNetwork = new DataIHeroToolTierSettingsNetwork();
			Deserialize(stream, dataIHeroToolTierSettingsNetwork);
			return dataIHeroToolTierSettingsNetwork;
		}

		public static DataIHeroToolTierSettingsNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataIHeroToolTierSettingsNetwork dataIHeroToolTierSettingsNetwork = new DataIHeroToolTierSettingsNetwork();
			DeserializeLengthDelimited(stream, dataIHeroToolTierSettingsNetwork);
			return dataIHeroToolTierSettingsNetwork;
		}

		public static DataIHeroToolTierSettingsNetwork DeserializeLength(Stream stream, int length)
		{
			DataIHeroToolTierSettingsNetwork dataIHeroToolTierSettingsNetwork = new DataIHeroToolTierSettingsNetwork();
			DeserializeLength(stream, length, dataIHeroToolTierSettingsNetwork);
			return dataIHeroToolTierSettingsNetwork;
		}

		public static DataIHeroToolTierSettingsNetwork Deserialize(byte[] buffer)
		{
			DataIHeroToolTierSettingsNetwork dataIHeroToolTierSettingsNetwork = new DataIHeroToolTierSettingsNetwork();
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				Deserialize(stream, dataIHeroToolTierSettingsNetwork);
			}
			return dataIHeroToolTierSettingsNetwork;
		}

		public static DataIHeroToolTierSettingsNetwork Deserialize(byte[] buffer, DataIHeroToolTierSettingsNetwork instance)
		{
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				Deserialize(stream, instance);
			}
			return instance;
		}

		/// <summary>
		/// Reads until end of stream. An empty stream yields an instance with an id of 0 and two
		/// empty lists.
		/// </summary>
		public static DataIHeroToolTierSettingsNetwork Deserialize(Stream stream, DataIHeroToolTierSettingsNetwork instance)
		{
			// The lists are created before the loop because the cases below call Add without any
			// null check.
			if (instance.AttackToolSettings == null)
			{
				instance.AttackToolSettings = new List<bool>();
			}
			if (instance.DefenseToolSettings == null)
			{
				instance.DefenseToolSettings = new List<bool>();
			}
			while (true)
			{
				int num = stream.ReadByte();
				switch (num)
				{
				case -1:
					return instance;
				case 8:
					instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				// Tag 16 is field 2 with wire type 0. A list sent under tag 18 (field 2,
				// length-delimited) does not match here and is skipped by the default path.
				case 16:
					instance.AttackToolSettings.Add(ProtocolParser.ReadBool(stream));
					continue;
				case 24:
					instance.DefenseToolSettings.Add(ProtocolParser.ReadBool(stream));
					continue;
				}
				// Decodes a full key for any other tag and skips its payload. Field 0 leaves the
				// loop and throws.
				Key key = ProtocolParser.ReadKey((byte)num, stream);
				uint field = key.Field;
				if (field == 0)
				{
					break;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
		}

		public static DataIHeroToolTierSettingsNetwork DeserializeLengthDelimited(Stream stream, DataIHeroToolTierSettingsNetwork instance)
		{
			if (instance.AttackToolSettings == null)
			{
				instance.AttackToolSettings = new List<bool>();
			}
			if (instance.DefenseToolSettings == null)
			{
				instance.DefenseToolSettings = new List<bool>();
			}
			// The length prefix bounds the read. The end position is the prefix value plus the
			// position reached after reading it.
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (stream.Position < num)
			{
				// End of stream before the end position is an error inside a bounded message.
				int num2 = stream.ReadByte();
				if (num2 == -1)
				{
					throw new EndOfStreamException();
				}
				switch (num2)
				{
				case 8:
					instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 16:
					instance.AttackToolSettings.Add(ProtocolParser.ReadBool(stream));
					break;
				case 24:
					instance.DefenseToolSettings.Add(ProtocolParser.ReadBool(stream));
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
			// Position ends past the limit when the last entry crosses it, which is rejected.
			if (stream.Position == num)
			{
				return instance;
			}
			throw new ProtocolBufferException("Read past max limit");
		}

		public static DataIHeroToolTierSettingsNetwork DeserializeLength(Stream stream, int length, DataIHeroToolTierSettingsNetwork instance)
		{
			if (instance.AttackToolSettings == null)
			{
				instance.AttackToolSettings = new List<bool>();
			}
			if (instance.DefenseToolSettings == null)
			{
				instance.DefenseToolSettings = new List<bool>();
			}
			// The caller gives the byte count directly, measured from the current position.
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
					instance.EntityId = (int)ProtocolParser.ReadUInt64(stream);
					break;
				case 16:
					instance.AttackToolSettings.Add(ProtocolParser.ReadBool(stream));
					break;
				case 24:
					instance.DefenseToolSettings.Add(ProtocolParser.ReadBool(stream));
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
		/// The id is always written, while a null list writes nothing and an empty list also writes
		/// nothing. On reading, both cases come back as an empty list.
		/// </summary>
		public static void Serialize(Stream stream, DataIHeroToolTierSettingsNetwork instance)
		{
			MemoryStream memoryStream = ProtocolParser.Stack.Pop();
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.EntityId);
			if (instance.AttackToolSettings != null)
			{
				foreach (bool attackToolSetting in instance.AttackToolSettings)
				{
					// For example, AttackToolSettings of [true, false] produce the bytes 16 1 16
					// 0.
					stream.WriteByte(16);
					ProtocolParser.WriteBool(stream, attackToolSetting);
				}
			}
			if (instance.DefenseToolSettings != null)
			{
				foreach (bool defenseToolSetting in instance.DefenseToolSettings)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteBool(stream, defenseToolSetting);
				}
			}
			ProtocolParser.Stack.Push(memoryStream);
		}

		public static byte[] SerializeToBytes(DataIHeroToolTierSettingsNetwork instance)
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				Serialize(memoryStream, instance);
				return memoryStream.ToArray();
			}
		}

		/// <summary>
		/// Serializes into an array first so that its length can be written as the varint prefix.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataIHeroToolTierSettingsNetwork instance)
		{
			byte[] array = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)array.Length);
			stream.Write(array, 0, array.Length);
		}
	}
}
