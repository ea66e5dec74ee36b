/*
 * Carries one mobile command code in a single-field protocol buffer message, with readers and
 * writers for raw streams, byte arrays and length-prefixed framing. The static Deserialize
 * overloads without an instance create one and hand it to the overloads that take one. Those loops
 * store field 1 as a varint cast to the command enum and skip every other field, so unknown fields
 * do not stop parsing. Serialize writes the key byte 8 and the varint value, SerializeToBytes
 * collects that in a memory stream, and SerializeLengthDelimited puts the byte count in front. For
 * example, SkipAllAllianceHelp (214) is written as 08 D6 01.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security;
using SilentOrbit.ProtocolBuffers;

namespace Gen.Com.Elroria.Warlands.Base.Protocol.Data
{
	[Serializable]
	public class DataMobileCommandNetwork : global::SilentOrbit.ProtocolBuffers.IProtoBuf
	{
		
		/// <summary>
		/// Each member's number is what travels on the wire, so a new command needs an unused
		/// number, and renumbering an existing member changes what already-encoded messages mean.
		/// </summary>
		public enum DataMobileCommandType
		{
/// <summary>
/// INVALID is 0, which is also what Value holds on a new instance before any field is read.
/// </summary>
INVALID = 0,
PlayerInfo = 1,
BuyExpansion = 2,
GetArea = 3,
ChangeFaction = 4,
WorldMapVisibleSmallView = 5,
WorldMapCastlesFullView = 6,
ChangeHeroSkin = 7,
ChangeHeroName = 8,
HeroInfo = 9,
Echo = 10,
MoveBuilding = 11,
BuyBuilding = 12,
BuyHeroXp = 13,
ResourceClicker = 14,
ConstructionFinished = 15,
WorldMapChunkObjectFullViewUpdate = 16,
HeroesInfo = 17,
MovementStart = 18,
MovementCancel = 19,
BuffSynchronisationUpdate = 20,
UpgradeBuilding = 21,
NewHeroInfo = 22,
LoginFinished = 23,
DemolishBuilding = 24,
RepairBuilding = 25,
GetInventory = 26,
ChangeHeroUnits = 27,
VisibleMovements = 28,
WorldMapUpdateHero = 29,
WorldMapFirstView = 30,
WorldMapFlee = 31,
MilitaryProductionStart = 32,
MilitaryProductionCancel = 33,
MilitaryProductionBuySlot = 34,
MilitaryProductionDoubleSlot = 35,
Cheat = 36,
UpgradeWall = 37,
LeaveWorldMap = 38,
SetDefendingCastleToolTier = 39,
SetDefendingCastleHero = 40,
PlaceFromGlobalInventory = 41,
MarkGlobalInventoryAsSeen = 42,
ChangeHeroToolTierSettings = 43,
Logout = 44,
ConstructionSkip = 45,
GlobalPlayerNotification = 46,
MilitaryProductionSlotsInfo = 47,
MoveToLocalInventory = 48,
PlaceInArea = 49,
MilitaryUpgrade = 50,
SkipMilitaryUpgrade = 51,
StartBattle = 52,
WorldMapUpdateBattle = 53,
QuestUpdates = 54,
QuestCollectRewards = 55,
QuestMarkAsRead = 56,
BattleAnimation = 57,
FinishMilitaryUpgrade = 58,
MailBox = 59,
AllianceInfo = 60,
AllianceMembersInfo = 61,
KickPlayerFromAlliance = 62,
ChangeAllianceName = 63,
LeaveAlliance = 64,
JoinAlliance = 65,
NewAllianceMember = 66,
MailBody = 67,
InviteToAlliance = 68,
CreateAlliance = 69,
ChangeAlliancePublicDescription = 70,
ChangeAllianceInternDescription = 71,
AcceptAllianceInvite = 72,
GetBattleStrengthHero = 73,
GetBattleStrengthArea = 74,
RecommendedAlliances = 75,
ChangeAllianceState = 76,
PremiumToolHeroPurchase = 77,
PremiumToolAreaPurchase = 78,
CollectTaxes = 79,
FinishedQuestsInfo = 80,
DamageBuildings = 81,
DeleteMail = 82,
GetLootHero = 83,
PopUp = 84,
LootBubbles = 85,
PostInAllianceChat = 86,
GetLootArea = 87,
AttackProtection = 88,
FinishClientControlledQuest = 89,
AllianceChatInfo = 90,
FactionInfo = 91,
GetLootNpc = 92,
GetBattleStrengthNpc = 93,
GetBattleToolTierSettings = 94,
UpdateAreaPosition = 95,
DisplayMessage = 96,
BattlesInfo = 97,
EntityUpdate = 98,
PrimeDayInfo = 99,
PrimeDayActivated = 100,
PrimeDayTimerReset = 101,
TraderEventBuyPack = 102,
ResourceTraderRefill = 103,
MailFromPlayer = 104,
PlayerSearch = 105,
ChangeHonorLevel = 106,
MobilePaymentPackageList = 107,
PrimeOffer = 108,
GetPreBattleInfo = 109,
SupportBattleDefender = 110,
SupportBattleAttacker = 111,
BattleInfo = 112,
RelocateArea = 113,
SkipRelocateCooldown = 114,
SpecialEventStart = 115,
SpecialEventEnd = 116,
ActivePrivateOffers = 117,
PrivateOfferAction = 118,
PrivateOfferStateChange = 119,
EntityInfoSmall = 120,
AreaInfoSmall = 121,
BattleInfoSmall = 122,
AssignGlobalInventoryPackageToHero = 123,
SendResourcesToKingdom = 124,
SendTroopsToKingdom = 125,
UnlockKingdom = 126,
SkipTransfer = 127,
AreasFullInfo = 128,
TransfersInfo = 129,
AllianceBattleNotification = 130,
AllianceGetState = 131,
PlayerNameChange = 132,
SpecialEventStartAll = 133,
ChangeFearLevel = 134,
ServerToClientTracking = 135,
PrivateOfferRemainingTime = 136,
StartHealing = 137,
CancelHealing = 138,
SkipHealing = 139,
MilitaryProductionSkipAll = 140,
HealingUpdate = 141,
TrashUnits = 142,
HospitalBuySlot = 143,
ResearchStart = 144,
ResearchSkipCurrent = 145,
ResearchFinished = 146,
ResearchSkip = 147,
MilitaryProductionUpdate = 148,
MilitaryProductionSkip = 149,
ChangeMemberRank = 150,
ResearchInstantSkip = 151,
BuyVipTime = 152,
ChangeVipLevel = 153,
UpdateVipTime = 154,
MailFromAlliance = 155,
Equipment = 156,
EquipEquipmentItem = 157,
EquipmentItemsReceived = 158,
MarkEquipmentItemsAsSeen = 159,
DisassembleEquipmentItem = 160,
SetHeroEquipmentOutfitActive = 161,
RepairAllBuildings = 162,
SendHeroToCave = 163,
HeroReturnedFromCave = 164,
CollectHeroCaveRewards = 165,
ClaimDailyActivityReward = 166,
DailyActivitiesInfo = 167,
AllianceWarStart = 168,
AllianceWarOverview = 169,
AllianceWarFinished = 170,
ChangeAllianceWarDescription = 171,
AllianceResearchStart = 172,
DonateToAlliance = 173,
PlayerDonationRanking = 174,
BuyProtectionTime = 175,
UpgradeEquipmentItem = 176,
WorldMapNpcsFullView = 177,
WorldMapVisiblesFullView = 178,
WorldMapObjectsRemoved = 179,
ActivityChestUpdate = 180,
CollectActivityChest = 181,
SendToKingdom = 182,
MobileDisconnectPlayer = 183,
LoadPlayerPrefs = 184,
SavePlayerPrefs = 185,
PlayerLoginChange = 186,
GetSinglePlayerRank = 187,
GetSingleAllianceRank = 188,
GetPlayerRanking = 189,
GetAllianceRanking = 190,
WorldMapUpdateTreasure = 191,
DeleteMails = 192,
GetAllianceAreaInfo = 193,
StartTrading = 194,
SkipTrading = 195,
TradingInfo = 196,
MinuteSkipConstruction = 197,
CollectTimeMission = 198,
StartTimeMission = 199,
SkipTimeMissions = 200,
UpdateTimeMissions = 201,
FinishTimeMission = 202,
SkipSingleTimeMission = 203,
OutpostToast = 204,
OutpostFullView = 205,
Fingerprint = 206,
GetBattleStrengthOutpost = 207,
UpdateAllianceHelps = 208,
AcceptAllianceHelp = 209,
AskForAllianceHelp = 210,
RemoveAllianceHelp = 211,
UpdateAreaConstruction = 212,
UpdatePlayerResearch = 213,
SkipAllAllianceHelp = 214
		}
		
		DataMobileCommandType _Value;
		public DataMobileCommandType Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
		
		/// <summary>
		/// Parses the buffer into this object and returns it as IProtoBuf; Value is replaced only
		/// if the buffer contains field 1.
		/// </summary>
		public IProtoBuf ToObject(byte[] buffer)
		{
			return Deserialize(buffer, this);
		}

		public static DataMobileCommandNetwork Deserialize(Stream stream)
		{
			DataMobileCommandNetwork instance = new DataMobileCommandNetwork();
			Deserialize(stream, instance);
			return instance;
		}

		/// <summary>
		/// Reads a varint byte count and then parses exactly that many bytes into a new instance.
		/// </summary>
		public static DataMobileCommandNetwork DeserializeLengthDelimited(Stream stream)
		{
			DataMobileCommandNetwork instance = new DataMobileCommandNetwork();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static DataMobileCommandNetwork DeserializeLength(Stream stream, int length)
		{
			DataMobileCommandNetwork instance = new DataMobileCommandNetwork();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		/// <summary>
		/// The memory stream wraps the whole array, so the message must fill the buffer to its end;
		/// trailing bytes would be read as more fields.
		/// </summary>
		public static DataMobileCommandNetwork Deserialize(byte[] buffer)
		{
			DataMobileCommandNetwork instance = new DataMobileCommandNetwork();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static DataMobileCommandNetwork Deserialize(byte[] buffer, DataMobileCommandNetwork instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
	
		/// <summary>
		/// End of stream is the only normal exit, which suits a stream holding exactly one message;
		/// a stream carrying several messages needs the length-bounded readers.
		/// </summary>
		public static DataMobileCommandNetwork Deserialize(Stream stream, DataMobileCommandNetwork instance)
		{			
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// The single byte 8 decodes to field 1 with varint wire type, so this case
					// reads the value without a full key decode.
					case 8:
						// Codes above 127 take more than one varint byte, for example 214 read
						// from D6 01; numbers with no enum member are kept as they are, not
						// rejected.
						instance.Value = (DataMobileCommandNetwork.DataMobileCommandType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// Key bytes with the high bit set continue into further bytes, which
						// ReadKey consumes before the field number and wire type are known.
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						// Field number 0 is not allowed in protocol buffers, so seeing it means
						// the stream is not at a key boundary.
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						// Skipping lets a message carrying fields this class does not know still
						// parse, keeping only the command code.
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}

		public static DataMobileCommandNetwork DeserializeLengthDelimited(Stream stream, DataMobileCommandNetwork instance)
		{
			// The prefix is read as a 32-bit varint; for the three-byte message 08 D6 01 the
			// prefix is the single byte 03.
			long length = (long)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static DataMobileCommandNetwork DeserializeLength(Stream stream, int length, DataMobileCommandNetwork instance)
		{
			// The stream must support Position; with length 3 and the stream at position 10,
			// reading stops at 13.
			long limit = stream.Position + length;
			while (true)
			{
				// Checked before each key, so a length of 0 returns the instance unchanged without
				// reading.
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Read past max limit");
				}
				// Reaching the end of the stream before the limit means the prefix promised more
				// bytes than were sent.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.Value = (DataMobileCommandNetwork.DataMobileCommandType)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						if (key.Field == 0)
							throw new global::SilentOrbit.ProtocolBuffers.ProtocolBufferException("Invalid field id: 0, something went wrong in the stream");
						global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}
		
		/// <summary>
		/// Same as SerializeToBytes on this instance; a new array is made on each call.
		/// </summary>
		public byte[] ToBytes()
		{
			return DataMobileCommandNetwork.SerializeToBytes(this);
		}
	
		public static void Serialize(Stream stream, DataMobileCommandNetwork instance)
		{
			// used global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack instead of Using(WriteTagStack stack = new WriteTagStack()). Avoids allocating memory
			System.IO.MemoryStream pooledStream = global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Pop();
			// Field 1 is written even when Value is INVALID, so every serialized message is at
			// least two bytes.
			stream.WriteByte(8);
			// The enum is widened to ulong and written as a varint, low seven bits first.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.Value);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.Stack.Push(pooledStream);
		}

		public static byte[] SerializeToBytes(DataMobileCommandNetwork instance)
		{
			using (var ms = new MemoryStream())
			{
				DataMobileCommandNetwork.Serialize(ms, instance);
				// ToArray copies only the written bytes, so the result length equals the message
				// length.
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Output is the varint length then the message, matching what DeserializeLengthDelimited
		/// reads back; Echo (10) gives 02 08 0A.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, DataMobileCommandNetwork instance)
		{
			byte[] buffer = DataMobileCommandNetwork.SerializeToBytes(instance);
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	
	}
	
}
