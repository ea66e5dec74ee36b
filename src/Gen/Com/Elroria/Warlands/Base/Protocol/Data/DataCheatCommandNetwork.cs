/*
 * Wraps one DataCheatCommandType in a protocol buffer message whose only field, number 1, holds
 * the enum as a varint. Reading comes in three forms that share one field loop and differ in how
 * the end is found: end of stream, a varint length prefix, or a byte count from the caller. The
 * overloads without an instance create one and delegate, and the byte-array overloads wrap the
 * buffer in a MemoryStream. Writing goes from Serialize to SerializeToBytes for an array, then to
 * SerializeLengthDelimited to add the length prefix.
 */
#pragma warning disable 1591, 0612, 0618

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Data
{

	#region Messages
    
	[System.Serializable]
	public class DataCheatCommandNetwork : SilentOrbit.ProtocolBuffers.IProtoBuf
	{

		public DataCheatCommandNetwork() {}
		/// <summary>
		/// Zero maps to UPDATE_TOP_RANKS, which is also what a fresh instance decodes to when the
		/// message has no field 1.
		/// </summary>
		public DataCheatCommandNetwork.DataCheatCommandType Value { get; set; }
		/// <summary>
		/// Numbered 0 through 78 with no gaps, so every named command fits in one varint byte (any
		/// value below 128). A message for any named command is therefore two bytes, for example 8,
		/// 78 for RESET_TIME_MISSIONS.
		/// </summary>
		public enum DataCheatCommandType
		{
		UPDATE_TOP_RANKS = 0,
		DECAY_HONOR = 1,
		DECAY_VIP = 2,
		SET_PROPERTY_AREA = 3,
		SET_PROPERTY_PLAYER = 4,
		SET_PROPERTY_HERO = 5,
		SET_LAST_ONLINE_TIME = 6,
		TRIGGER_PAYMENT = 7,
		LAST_PAYMENT = 8,
		SET_HC = 9,
		SET_SC = 10,
		ADD_XP = 11,
		SET_PU = 12,
		ADD_HONOR = 13,
		RESET_LTS = 14,
		ADD_GSP = 15,
		FILL_STORAGE = 16,
		SET_ALL = 17,
		SET_RES = 18,
		SET_PROTECTION = 19,
		ADD_HXP = 20,
		REACH_NEXT_HERO_LEVEL = 21,
		SET_HSTATUS = 22,
		SET_HERO_POSITION = 23,
		NEW_QUEST = 24,
		COMPLETE_QUEST = 25,
		DELETE_QUEST = 26,
		TROOPS = 27,
		KILL_ALL = 28,
		START_MILITARY_UPGRADE = 29,
		PLACE_BUILDING = 30,
		DAMAGE_BUILDING = 31,
		SHOW_HOSTS = 32,
		CREATE_MAIL = 33,
		CREATE_POPUP = 34,
		RECOMMENDED_ALLIANCES = 35,
		SKIP_WAR_DURATION = 36,
		ADD_HONOR_TO_WAR = 37,
		SKIP_PREPARATION = 38,
		SET_BATTLE_DURATION = 39,
		FACTION_MEMBERS = 40,
		FACTION_COOLDOWN_RESET = 41,
		FACTION_BUFF_INFO = 42,
		STOP_PPT = 43,
		TRIGGER_PPT = 44,
		SKIP_TRANSFER = 45,
		START_ALLIANCE_POINTS_EVENT = 46,
		TRIGGER_POINTS_EVENT_TASK = 47,
		TRIGGER_ALLIANCE_POINTS_EVENT_TASK = 48,
		SHOW_TRANSFERS = 49,
		FAST_TRANSFER = 50,
		ADD_FEAR = 51,
		RESET_FEAR = 52,
		REMOVE_FEAR = 53,
		DELETE_OFFER_STATES = 54,
		OFFER_INFO = 55,
		RESET_DAILY_LOGIN_TIMESTAMP = 56,
		SET_DAILY_LOGIN_DAY_COUNTER = 57,
		ADD_RESEARCH_LEVEL = 58,
		SET_RESEARCH_DURATION = 59,
		RESET_RESEARCH = 60,
		ADD_VIP = 61,
		ADD_EQUIPMENT_TO_INVENTORY = 62,
		UPGRADE_EQUIPMENT = 63,
		LET_HERO_RETURN_FROM_CAVE = 64,
		RESET_DAILY_ACTIVITIES = 65,
		RESET_WEEKLY_DONATIONS = 66,
		ADD_STORAGE_RES = 67,
		ADD_STORAGE_HC = 68,
		SKIP_ACTIVITY_CHEST_TIME = 69,
		SET_ACTIVITY_CHEST = 70,
		SET_HERO_CAVE_LEVEL = 71,
		SEND_ME_PATCH_NOTES = 72,
		SET_SPAWNING_ENABLED = 73,
		SPAWN_WORLDMAP_OBJECT = 74,
		CLEAR_SECTOR = 75,
		FIND_TREASURE = 76,
		SET_MISSION_TIME_LEFT = 77,
		RESET_TIME_MISSIONS = 78
		}
		/// <summary>
		/// Decodes into this instance, so a buffer without field 1 keeps the current command.
		/// </summary>
		public SilentOrbit.ProtocolBuffers.IProtoBuf ToObject(byte[] buffer) { return Deserialize(buffer, this); }

        /// <summary>
        /// Unbounded read: the new instance is filled from everything left on the stream.
        /// </summary>
        public static DataCheatCommandNetwork Deserialize(System.IO.Stream stream)
		{
            DataCheatCommandNetwork newObject = new DataCheatCommandNetwork();
			Deserialize(stream, newObject);
			return newObject;
		}
        public static DataCheatCommandNetwork DeserializeLengthDelimited(System.IO.Stream stream)
        {
            DataCheatCommandNetwork newObject = new DataCheatCommandNetwork();
            DeserializeLengthDelimited(stream, newObject);
            return newObject;
        }
        public static DataCheatCommandNetwork DeserializeLength(System.IO.Stream stream, int length)
        {
            DataCheatCommandNetwork newObject = new DataCheatCommandNetwork();
            DeserializeLength(stream, length, newObject);
            return newObject;
        }
		
		/// <summary>
		/// The MemoryStream is disposed once parsing ends; the array itself is only read.
		/// </summary>
		public static DataCheatCommandNetwork Deserialize(byte[] buffer)
        {
            DataCheatCommandNetwork instance = new DataCheatCommandNetwork();
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
		}

        public static DataCheatCommandNetwork Deserialize(byte[] buffer, DataCheatCommandNetwork instance)
        {
            using (var ms = new System.IO.MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// The loop exits only when ReadByte reaches end of stream. Byte 8 is the one-byte key for
        /// field 1 with wire type 0. A number outside 0 to 78 is stored as it is, and a later field
        /// 1 replaces an earlier one.
        /// </summary>
        public static DataCheatCommandNetwork Deserialize(System.IO.Stream stream, DataCheatCommandNetwork instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if(keyByte == -1)
					break;
				switch (keyByte)
				{
                    case 8:
                        instance.Value = (DataCheatCommandNetwork.DataCheatCommandType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        // Keys other than the single byte 8 are decoded and their payload skipped
                        // by wire type, so unknown fields do not stop parsing. This covers any
                        // higher field and also field 1 sent with another wire type. Field number
                        // 0 throws.
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint tryFieldId = key.Field;switch (tryFieldId)
                        {
                            default:
                                if (tryFieldId == 0) throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        break;
				}
			}
			
			return instance;
		}

        /// <summary>
        /// Reads the length prefix, then turns it into an absolute stream position. Example: bytes
        /// 2, 8, 30 at offset 0 give a prefix ending at 1 and a limit of 3. Parsing sets Value to
        /// PLACE_BUILDING (30) and stops when Position reaches 3.
        /// </summary>
        public static DataCheatCommandNetwork DeserializeLengthDelimited(System.IO.Stream stream, DataCheatCommandNetwork instance)
        {
            long limit = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
            limit += stream.Position;
            while (true)
            {
                // A field that reads past the limit throws. Reaching end of stream before the
                // limit throws EndOfStreamException, whereas the unbounded reader treats end of
                // stream as a normal finish.
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.Value = (DataCheatCommandNetwork.DataCheatCommandType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint tryFieldId = key.Field;switch (tryFieldId)
                        {
                            default:
                                if (tryFieldId == 0) throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        break;
                }
            }

            return instance;
        }

        /// <summary>
        /// Bounded by a byte count from the caller, measured from the current Position, with no
        /// prefix read. A length of 0 returns at once and leaves Value as it was.
        /// </summary>
        public static DataCheatCommandNetwork DeserializeLength(System.IO.Stream stream, int length, DataCheatCommandNetwork instance)
        {
            long limit = stream.Position + length;
            while (true)
            {
                if(stream.Position >= limit)
                {
                    if(stream.Position == limit)
                        break;
                    else
                        throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
                }
                int keyByte = stream.ReadByte();
                if(keyByte == -1)
                    throw new System.IO.EndOfStreamException();

                switch (keyByte)
                {
                    case 8:
                        instance.Value = (DataCheatCommandNetwork.DataCheatCommandType)SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
                        break;
                    default:
                        SilentOrbit.ProtocolBuffers.Key key = SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
                        uint tryFieldId = key.Field;switch (tryFieldId)
                        {
                            default:
                                if (tryFieldId == 0) throw new SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
                                SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
                                break;
                        }
                        break;
                }
            }

            return instance;
        }

        public byte[] ToBytes() { return SerializeToBytes(this); }

		/// <summary>
		/// Writes the key and value even for UPDATE_TOP_RANKS (zero), giving 8, 0 rather than an
		/// empty message.
		/// </summary>
		public static void Serialize(System.IO.Stream stream, DataCheatCommandNetwork instance)
		{
			System.IO.MemoryStream memoryStream = SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();

            stream.WriteByte(8);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			
            SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(memoryStream);
		}
		
		/// <summary>
		/// Returns only the message body, with no length prefix.
		/// </summary>
		public static byte[] SerializeToBytes(DataCheatCommandNetwork instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

        /// <summary>
        /// Writes the varint length of the body array, then the array. For ADD_XP (11) this gives
        /// 2, 8, 11.
        /// </summary>
        public static void SerializeLengthDelimited(System.IO.Stream stream, DataCheatCommandNetwork instance)
        {
            byte[] protoBytes = SerializeToBytes(instance);
            SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)protoBytes.Length);
            stream.Write(protoBytes, 0, protoBytes.Length);
        }
	}
	#endregion
	
}

#pragma warning restore 1591, 0612, 0618
