/*
 * Wraps one status code from a long enum as a protocol buffer message that has a single varint
 * field, number 1. Reading goes through three loops that share the same key handling: one stops at
 * end of stream, one is bounded by a varint length prefix, and one by a length the caller passes
 * in. The byte-array and instance-less overloads only create the instance or the MemoryStream and
 * delegate. Writing always emits key byte 8 followed by the code, and the length-delimited writer
 * prefixes that body with its byte count.
 */
using System;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Data
{
	[System.Serializable]
	public class DataStatusCodeNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		/// <summary>
		/// Numbers run 0 to 214 without gaps. Because each code is written as a varint after key
		/// byte 8, codes 0 to 127 take one byte on the wire and 128 to 214 take two.
		/// </summary>
		public enum DataStatusCodeType
		{
			ERROR_UNDEFINED = 0,
			/// <summary>
			/// OK is 1, not 0, so a new instance, or a message that omits field 1, reads as
			/// ERROR_UNDEFINED.
			/// </summary>
			OK = 1,
			ERROR_ACCESS_DENIED = 2,
			INVALID_PLACEMENT = 3,
			INVALID_BUILDING = 4,
			CONSTRUCTION_ERROR = 5,
			INSUFFICIENT_AMOUNT = 6,
			INVALID_FACTION = 7,
			DAILY_LIMIT_REACHED = 8,
			INVALID_HERO_STATE = 9,
			INVALID_VALUE = 10,
			INVALID_HERO = 11,
			INVALID_AREA = 12,
			INVALID_PLAYER = 13,
			INVALID_OUTPOST = 14,
			INVALID_POSITION = 15,
			NOT_IN_INVENTORY = 16,
			ALREADY_IN_FACTION = 17,
			INVALID_AREA_OWNER = 18,
			INVALID_PROPERTY = 19,
			INVALID_HERO_NAME = 20,
			INVALID_ALLIANCE = 21,
			INVALID_AREA_INVENTORY = 22,
			INVALID_COSTS = 23,
			INVALID_MOVEMENT = 24,
			INVALID_HERO_POSITION = 25,
			ERROR_BUILDING_MAX_COUNT = 26,
			INVALID_BUILDING_LEVEL = 27,
			ERROR_MAX_RESOURCE_BUILDINGS = 28,
			INVALID_REQUEST_SETUP = 29,
			INVALID_ID = 30,
			NOT_ASSIGNABLE_TO_HERO = 31,
			INVALID_UNIT_ASSIGNMENT = 32,
			INVALID_ENTITY = 33,
			BUILDING_ID_NOT_IN_AREA = 34,
			CFG_BUILDING_NOT_EXISTING = 35,
			NO_CFG_UPGRADE_BUILDING = 36,
			CONSTRUCTION_SLOT_OCCUPATION_NOT_AS_EXPECTED = 37,
			INVALID_EXPANSION_POSITION = 38,
			INVALID_EXPANSION_ID = 39,
			NO_EXPANSION = 40,
			INVALID_PLAYER_LEVEL = 41,
			NO_EMPTY_SLOT = 42,
			INVALID_UNIT_TYPE = 43,
			INVALID_AMOUNT = 44,
			NO_BUYABLE_SLOT = 45,
			SLOT_NOT_USED = 46,
			INVALID_PLAYER_INVENTORY = 47,
			NOT_ENOUGH_WOOD = 48,
			NOT_ENOUGH_STONE = 49,
			NOT_ENOUGH_FOOD = 50,
			NOT_ENOUGH_COINS = 51,
			NOT_ENOUGH_GEMS = 52,
			SLOT_NOT_DOUBLABLE = 53,
			NOT_IN_SIGHT_RADIUS = 54,
			INVALID_PASSWORD = 55,
			NO_MOVEMENT = 56,
			INVALID_HERO_SKIN = 57,
			INVALID_PARAMETER = 58,
			INVALID_CHEAT = 59,
			FREE_SKIP_NOT_ALLOWED_YET = 60,
			INVALID_IDMASK = 61,
			INVALID_CATEGORY = 62,
			NOT_ENOUGH_UNITS = 63,
			SOLDIER_CAPACITY_TO_LOW = 64,
			UPGRADE_BUILDING_MISSING = 65,
			INVALID_UPGRADE_BUILDING_LEVEL = 66,
			INVALID_MILITARY_TYPE = 67,
			INVALID_PAYMENT_PARAMETER = 68,
			MISSING_PARAMETER = 69,
			UPGRADE_IN_PROGRESS = 70,
			NO_UPGRADE_IN_PROGRESS = 71,
			BUILDING_NOT_DEMOLISHABLE = 72,
			INVALID_QUEST = 73,
			INVALID_QUEST_STATE = 74,
			INVALID_REWARD = 75,
			INVALID_ALLIANCE_MEMBER = 76,
			INVALID_BATTLE = 77,
			INVALID_PLAYER_LOGIN = 78,
			INVALID_ALLIANCE_NAME = 79,
			PLAYER_NOT_IN_ALLIANCE = 80,
			ALLIANCE_IS_NOT_OPEN = 81,
			PLAYER_HAS_NO_INVITE = 82,
			MAY_NOT_MANAGE_TARGET = 83,
			ALLIANCE_IS_FULL = 84,
			PLAYER_HAS_OTHER_FACTION = 85,
			ALREADY_IN_ALLIANCE = 86,
			BAD_WORD_DESCRIPTION = 87,
			ALREADY_INVITED_TO_ALLIANCE = 88,
			INVALID_TARGET = 89,
			INVALID_UPGRADE_LEVEL = 90,
			INVALID_PLAYER_QUESTS = 91,
			INVALID_QUEST_TASKTYPE = 92,
			INVALID_LOOT = 93,
			NO_TAXES_COLLECTED = 94,
			INVALID_MAIL = 95,
			PLAYERS_IN_SAME_ALLIANCE = 96,
			NO_ATTACK_PERMISSION = 97,
			NO_VISION_ON_TARGET = 98,
			INVALID_MAILBOX = 99,
			PLAYERS_NOT_IN_SAME_ALLIANCE = 100,
			INVALID_NPC = 101,
			MISSING_TRACKING_COLUMN = 102,
			MISMATCH_TRACKING_COLUMN = 103,
			INVALID_TRACKING = 104,
			INVALID_DESCRIPTION = 105,
			ALLIANCE_NAME_ALREADY_USED = 106,
			CASTLE_PROTECTED = 107,
			NOT_ENOUGH_SOLDIERS = 108,
			BAD_NAME = 109,
			INVALID_CHARACTER_TEXT = 110,
			TEXT_TO_LONG = 111,
			TEXT_TO_SHORT = 112,
			EMPTY_TEXT = 113,
			EMPTY_TRACKING = 114,
			INVALID_XMLID = 115,
			ALLIANCE_INVITE_EXPIRED = 116,
			NOT_ENOUGH_HONOR = 117,
			INVALID_CLICK_AMOUNT = 118,
			ALREADY_IN_BATTLE = 119,
			INVALID_ENTITY_TYPE = 120,
			RANKING_ENTRY_NOT_FOUND = 121,
			INVALID_PACKAGE = 122,
			FACTION_CHANGE_COOLDOWN = 123,
			BANNED_FROM_ALLIANCE = 124,
			INVALID_PLAYER_NAME = 125,
			ONLY_FOR_MOBILE = 126,
			SUPPORT_LIMIT_REACHED = 127,
			NOT_ABLE_TO_DEFEND = 128,
			INVALID_SUPPORT_TARGET = 129,
			REJECTED_BY_PO = 130,
			RELOCATION_FAILURE = 131,
			EVENT_NOT_RUNNING = 132,
			INVALID_EVENT = 133,
			BUILDING_NOT_BUYABLE = 134,
			INVALID_KINGDOM = 135,
			IGNORE = 136,
			INVALID_TRANSFER = 137,
			TILE_FORBIDS_RELOCATION = 138,
			BUILDING_NOT_AVAILABLE = 139,
			NOT_ENOUGH_IRON = 140,
			NOT_ENOUGH_SULFUR = 141,
			ALREADY_CHANGED = 142,
			INVALID_MILITARY_PRODUCTION_SLOT = 143,
			CANNOT_SEND_TOOLS_WITHOUT_TROOPS = 144,
			ALLIANCE_JOIN_DURING_BATTLE = 145,
			ALLIANCE_LEAVE_DURING_BATTLE = 146,
			CANNOT_APPLY_REWARD = 147,
			NO_OFFER_AVAILABLE = 148,
			REWARD_ERROR = 149,
			INVALID_OFFER_INDEX = 150,
			PAYMENT_FAILED = 151,
			ALLIANCE_NOT_IN_FACTION = 152,
			ALREADY_IN_USE = 153,
			IS_NUMBER = 154,
			NOT_ENOUGH_PARENT_RESEARCHES = 155,
			ALREADY_RESEARCHED = 156,
			CFG_RESEARCHLEVEL_NOT_EXISTING = 157,
			NOT_ENOUGH_RESEARCHES_THIS_TREE = 158,
			REQUIRED_RESEARCH_LEVEL_MISSING = 159,
			RESEARCH_ALREADY_IN_PROGRESS = 160,
			NO_ACTIVE_RESEARCH = 161,
			NO_DOWNGRADE_ALLOWED = 162,
			INVALID_EQUIPMENT = 163,
			INVALID_OUTFIT = 164,
			ITEM_NON_EXISTENT = 165,
			NO_DAMAGED_BUILDINGS_IN_AREA = 166,
			NOT_ENOUGH_FEAR = 167,
			REWARD_ALREADY_COLLECTED = 168,
			NOT_ENOUGH_DAILY_ACTIVITIES_POINTS = 169,
			NOT_ENOUGH_REPUTATION = 170,
			ALLIANCES_ALREADY_IN_WAR = 171,
			MAX_ALLIANCE_WARS_REACHED = 172,
			NOT_ENOUGH_HEROES = 173,
			RANKING_TABLE_NOT_FOUND = 174,
			INVALID_ALLIANCE_INVENTORY = 175,
			ALLIANCE_WOOD_CAPACITY_REACHED = 176,
			ALLIANCE_STONE_CAPACITY_REACHED = 177,
			ALLIANCE_IRON_CAPACITY_REACHED = 178,
			ALLIANCE_SULFUR_CAPACITY_REACHED = 179,
			ALLIANCE_GEMS_CAPACITY_REACHED = 180,
			ALLIANCE_COINS_CAPACITY_REACHED = 181,
			CURRENT_PROTECTION_IS_LONGER = 182,
			AREA_IN_BATTLE = 183,
			ALLIANCE_IDS_DONT_MATCH_WAR_PARTIES = 184,
			NO_SAVE_DATA = 185,
			LOGIN_CHANGE_FAILED = 186,
			SAVE_FAILED = 187,
			INVALID_EMAIL_ADRESS = 188,
			EMAIL_ALREADY_IN_USE = 189,
			INVALID_PASSWORD_STRUCTURE = 190,
			INSUFFICIENT_ALLIANCE_RANK = 191,
			NOT_ENOUGH_ANVIL = 192,
			ITEM_ALREADY_MAXED_OUT = 193,
			NOT_ENOUGH_LEATHER = 194,
			IS_NO_PAY_USER = 195,
			INVALID_SECTOR = 196,
			NO_ENTRY_FOUND = 197,
			OPTION_NOT_ALLOWED = 198,
			MAIL_BODY_NOT_FOUND = 199,
			HERO_LEVEL_TO_LOW = 200,
			NOT_ENOUGH_FUR = 201,
			NOT_ENOUGH_CHAINMAIL = 202,
			DAILY_ACTIVITIES_NOT_UNLOCKED = 203,
			INVALID_TREASURE = 204,
			NO_FREE_SLOT_TO_TRADE_IN_KINGDOM = 205,
			INVALID_TRADING = 206,
			No_TRADING_EXISTING = 207,
			INVALID_TIME_QUEST = 208,
			TIME_MISSION_NOT_SKIPABLE = 209,
			NULL_NOT_ALLOWED = 210,
			TIME_MISSION_ALREADY_IN_PROGRESS = 211,
			INVALID_ALLIANCE_HELP = 212,
			TOO_MANY_HELPING_PLAYERS = 213,
			MEMBER_HAS_ALREADY_HELPED = 214
		}
		public DataStatusCodeNetwork()
		{
		}

		/// <summary>
		/// Starts as ERROR_UNDEFINED, and the readers assign it only when field 1 arrives. A number
		/// outside the enum is still stored, because the enum cast does not check it.
		/// </summary>
		public DataStatusCodeNetwork.DataStatusCodeType Value { get; set; }

		/// <summary>
		/// Refills this same object rather than a new one, so a buffer without field 1 leaves the
		/// previous code in place.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return DataStatusCodeNetwork.Deserialize(buffer, this);
		}

		/// <summary>
		/// Starts from a fresh instance, so a stream that never carries field 1 yields
		/// ERROR_UNDEFINED.
		/// </summary>
		public static DataStatusCodeNetwork Deserialize(Stream stream)
		{
			DataStatusCodeNetwork instance = new DataStatusCodeNetwork();
			DataStatusCodeNetwork.Deserialize(stream, instance);
			return instance;
		}

		public static DataStatusCodeNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataStatusCodeNetwork instance = new DataStatusCodeNetwork();
			DataStatusCodeNetwork.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataStatusCodeNetwork DeserializeLength(Stream stream, int length)
		{
			DataStatusCodeNetwork instance = new DataStatusCodeNetwork();
			DataStatusCodeNetwork.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static DataStatusCodeNetwork Deserialize(byte[] buffer)
		{
			DataStatusCodeNetwork instance = new DataStatusCodeNetwork();
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// The whole buffer is treated as one message and read until its end.
		/// </summary>
		public static DataStatusCodeNetwork Deserialize(byte[] buffer, DataStatusCodeNetwork instance)
		{
			using(MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataStatusCodeNetwork Deserialize(Stream stream, DataStatusCodeNetwork instance)
		{
			while (true)
			{
				// A -1 from ReadByte ends the message normally, so an empty buffer yields the
				// instance unchanged.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;

				switch (keyByte)
				{
				
					// ReadKey continues from the first byte already taken, so multi-byte keys for
					// high field numbers are decoded whole. Field 0 cannot occur in valid input
					// and aborts the read, while any other field is skipped according to its wire
					// type.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint field = key.Field;
						if (field == 0)
							throw new ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						
						ProtocolParser.SkipKey(stream, key);
						continue;
					// Key byte 8 is field 1 with wire type varint. Example: bytes 08 D6 01 give
					// 0x56 + (1 << 7) = 214, MEMBER_HAS_ALREADY_HELPED. Repeated field 1 entries
					// overwrite each other, so the last one wins.
					case 8:
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public static DataStatusCodeNetwork DeserializeLengthDelimited(Stream stream, DataStatusCodeNetwork instance)
		{
			// The limit is an absolute stream position, so the stream must report Position.
			// Example: prefix 3 read at position 10 moves to 11, the limit becomes 14, and body 08
			// D6 01 ends exactly there.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				// Landing past the limit means a field's payload crossed into bytes belonging to
				// whatever follows, and this is reported rather than ignored.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new ProtocolBufferException("Read past max limit");
				}
						
				int keyByte = stream.ReadByte();
				// Inside a declared length, end of stream is an error, unlike in the unbounded
				// reader.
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
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}
		public static DataStatusCodeNetwork DeserializeLength(Stream stream, int length, DataStatusCodeNetwork instance)
		{
			// Behaves like the length-delimited reader, except the caller supplies the length
			// instead of a prefix. A length of 0 returns at once without touching Value.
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
						instance.Value = (Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}

		public byte[] ToBytes()
		{
			return DataStatusCodeNetwork.SerializeToBytes(this);
		}

		public static void Serialize(Stream stream, DataStatusCodeNetwork instance)
		{
			MemoryStream msSizeCalc = ProtocolParser.Stack.Pop();
			
			// Written unconditionally, even for ERROR_UNDEFINED (0), so every serialized status
			// has at least two bytes: OK becomes 08 01.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			
			ProtocolParser.Stack.Push(msSizeCalc);
		}

		public static byte[] SerializeToBytes(DataStatusCodeNetwork instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				DataStatusCodeNetwork.Serialize(ms, instance);
				// ToArray returns only the bytes written, so the array length equals the encoded
				// size.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, DataStatusCodeNetwork instance)
		{
			// The body is built first so its size is known before the prefix is written. OK goes
			// out as 02 08 01, and code 214 as 03 08 D6 01.
			byte[] protoBytes = DataStatusCodeNetwork.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
			stream.Write(protoBytes, 0, protoBytes.Length);
		}
	}
}
