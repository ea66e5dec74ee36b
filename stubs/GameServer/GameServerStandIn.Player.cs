// Stand-in for the game server, the player's part: each account's state (the player's values, the
// home area with its buildings and units, two heroes, the alliance, a mail, a quest, two time missions,
// a private offer and a special event), what login sends of it, the player info and area replies,
// and the cheats that give or set items. Ids are the balancing ids of src/Resources/ItemsXml.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Data;
using Gen.Com.Elroria.Warlands.Base.Data.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Player.Mail;
using Gen.Com.Elroria.Warlands.Base.Data.Quest;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Player;
using Gen.Com.Elroria.Warlands.Base.Privateoffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Event;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        // Balancing ids of the player's and the area's values.
        public const int Gems = 101100000;
        public const int Coins = 101100001;
        public const int Food = 101100002;
        public const int Wood = 101100003;
        public const int Stone = 101100004;
        public const int Iron = 101100148;
        public const int Sulfur = 101100149;
        public const int Xp = 101100058;
        public const int Honor = 101100124;
        public const int Fear = 101100125;
        public const int HeroXp = 101100012;

        // Balancing ids of the units, levels and the like that the state names.
        public const int Swordsman = 104100010;
        public const int SwordsmanLevel1 = 106200000;
        public const int Ladder = 105100010;
        public const int LadderLevel1 = 107200000;
        public const int HonorLevel0 = 122100000;
        public const int FearLevel0 = 130100000;
        public const int BuildFarmQuest = 108100001;
        public const int DailyTimeMission = 127100001;
        public const int DailyTimeMissionRewards = 127200001;
        public const int ShortDailyTimeMission = 127100002;
        public const int ShortDailyTimeMissionRewards = 127200002;
        public const int PointsEventComponent = 131100001;
        public const int HorizontalExpansion = 102500021;
        public const int VerticalExpansion = 102500023;

        /// <summary> The first player level's XP and the next one's (ItemsXml's player levels). </summary>
        private static readonly int[] LevelXp = { 0, 100 };

        /// <summary> The server's grid starts here on both axes (the client's grid at 0). </summary>
        public const int GridOrigin = 180;

        // Entity ids beside the player's id (the area's is AreaIdOffset + player id).
        public const int HeroIdOffset = 2000;
        public const int AllianceIdOffset = 3000;
        public const int AllyIdOffset = 4000;

        public class Hero
        {
            public int Id;
            public string Name;
            public Dictionary<int, double> Items = new Dictionary<int, double>();
        }

        public partial class AllianceMember
        {
            public int PlayerId;
            public string Name;
        }

        public partial class Alliance
        {
            public int Id;
            public string Name;
            public string Tag;
            public List<AllianceMember> Members = new List<AllianceMember>();
        }

        private partial class Account
        {
            public int AreaId;
            public int AreaX = 50;
            public int AreaY = 50;
            public Dictionary<int, double> PlayerItems = new Dictionary<int, double>();
            public Dictionary<int, double> AreaItems = new Dictionary<int, double>();
            public List<int> SoldierLevels = new List<int> { SwordsmanLevel1 };
            public List<int> ToolLevels = new List<int> { LadderLevel1 };
            public int HonorLevelId = HonorLevel0;
            public int FearLevelId = FearLevel0;
            /// <summary> The home area's buildings, expansions and fortifications, at server coordinates. </summary>
            public List<DataIBuildingViewNetwork> Buildings = new List<DataIBuildingViewNetwork>();
            public int NextBuildingId = 1;
            public List<Hero> Heroes = new List<Hero>();
            public Alliance Alliance;
            public List<DataMailNetwork> Mails = new List<DataMailNetwork>();
            public List<DataIQuestViewNetwork> Quests = new List<DataIQuestViewNetwork>();
            public List<DataITimeMissionViewNetwork> TimeMissions = new List<DataITimeMissionViewNetwork>();
            public List<DataIPrivateOfferInfoNetwork> PrivateOffers = new List<DataIPrivateOfferInfoNetwork>();
            public List<ResponseSpecialEventStartNetwork> SpecialEvents = new List<ResponseSpecialEventStartNetwork>();

            public int Level
            {
                get { return LevelXp.Count(xp => PlayerItems[Xp] >= xp); }
            }
        }

        partial void AddPlayerHandlers()
        {
            handlers[(int)DataMobileCommandType.PlayerInfo] = (session, request) =>
            {
                int playerId = RequestPlayerInfoNetwork.Deserialize(request.Payload).PlayerIdToRequest;
                lock (stateLock)
                {
                    Account account = accounts.FirstOrDefault(a => a.PlayerId == playerId);
                    Reply(session, request.CommandID, account != null && session.Account != null
                        ? PlayerInfo(account)
                        : new ResponsePlayerInfoNetwork { StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED) });
                }
            };
            handlers[(int)DataMobileCommandType.GetArea] = (session, request) =>
            {
                int areaId = RequestGetAreaNetwork.Deserialize(request.Payload).AreaId;
                lock (stateLock)
                {
                    Account owner = accounts.FirstOrDefault(a => a.AreaId == areaId);
                    Reply(session, request.CommandID, owner != null && session.Account != null
                        ? AreaReply(owner, owner == session.Account)
                        : new ResponseGetAreaNetwork { StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED), AreaId = areaId });
                }
            };

            cheats["troops"] = (session, cheat) =>
            {
                Account account = session.Account;
                int unit = ParseInt(cheat.Params, 0);
                int amount = ParseInt(cheat.Params, 1);
                Hero hero = account.Heroes.FirstOrDefault(h => h.Id == cheat.ContextHeroId);
                if (unit <= 0)
                {
                    ReplyCheat(session, cheat, "usage: troops unitXmlId amount", null, false);
                }
                else if (hero == null && cheat.ContextHeroId > 0)
                {
                    ReplyCheat(session, cheat, "no hero " + cheat.ContextHeroId, null, false);
                }
                else if (hero != null)
                {
                    Add(hero.Items, unit, amount);
                    ReplyCheat(session, cheat, amount + " of " + unit + " to hero " + hero.Id, HeroEntity(account, hero, true));
                }
                else
                {
                    Add(account.AreaItems, unit, amount);
                    ReplyCheat(session, cheat, amount + " of " + unit + " to area " + account.AreaId, AreaEntity(account, true));
                }
            };
            cheats["addxp"] = (session, cheat) => ChangePlayerItem(session, cheat, Xp, ParseInt(cheat.Params, 0), true);
            cheats["sethc"] = (session, cheat) => ChangePlayerItem(session, cheat, Gems, ParseInt(cheat.Params, 0), false);
            cheats["setsc"] = (session, cheat) => ChangePlayerItem(session, cheat, Coins, ParseInt(cheat.Params, 0), false);
            cheats["setall"] = (session, cheat) =>
            {
                int amount = ParseInt(cheat.Params, 0);
                foreach (int resource in new[] { Wood, Stone, Food })
                {
                    session.Account.AreaItems[resource] = amount;
                }
                ReplyCheat(session, cheat, "wood, stone and food set to " + amount, AreaEntity(session.Account, true));
            };
            cheats["setres"] = (session, cheat) =>
            {
                var byName = new Dictionary<string, int> { { "wood", Wood }, { "stone", Stone }, { "food", Food }, { "iron", Iron }, { "sulfur", Sulfur } };
                int resource;
                if (cheat.Params.Count < 2 || !byName.TryGetValue(cheat.Params[0].ToLowerInvariant(), out resource))
                {
                    ReplyCheat(session, cheat, "usage: setRes wood|stone|food|iron|sulfur amount", null, false);
                    return;
                }
                session.Account.AreaItems[resource] = ParseInt(cheat.Params, 1);
                ReplyCheat(session, cheat, cheat.Params[0] + " set to " + session.Account.AreaItems[resource], AreaEntity(session.Account, true));
            };
            cheats["placebuilding"] = (session, cheat) =>
            {
                // The building's xml id, its place on the area's grid, and whether it burns.
                Account account = session.Account;
                var building = new DataIBuildingViewNetwork
                {
                    Id = account.NextBuildingId++,
                    XmlId = ParseInt(cheat.Params, 0),
                    X = GridOrigin + ParseInt(cheat.Params, 1),
                    Y = GridOrigin + ParseInt(cheat.Params, 2),
                    IsDamaged = cheat.Params.Count > 3 && string.Equals(cheat.Params[3], "true", StringComparison.OrdinalIgnoreCase)
                };
                account.Buildings.Add(building);
                Reply(session, (int)DataMobileCommandType.UpdateAreaConstruction, new ResponseUpdateAreaConstructionNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    AreaId = account.AreaId,
                    ConstructionBuilding = building
                });
                ReplyCheat(session, cheat, "building " + building.Id + " (" + building.XmlId + ") placed", null);
            };
            cheats["newquest"] = (session, cheat) => SetQuest(session, cheat, DataQuestStateNetwork.DataQuestStateType.STARTED);
            cheats["completequest"] = (session, cheat) => SetQuest(session, cheat, DataQuestStateNetwork.DataQuestStateType.COMPLETED);
        }

        /// <summary> A new account's state: what a player has at the start of the stand-in. </summary>
        private static void CreatePlayerState(Account account)
        {
            int playerId = account.PlayerId;
            account.AreaId = AreaIdOffset + playerId;
            account.PlayerItems[Gems] = 500;
            account.PlayerItems[Coins] = 2000;
            account.PlayerItems[Xp] = 50;
            account.PlayerItems[Honor] = 20;
            account.PlayerItems[Fear] = 10;
            account.AreaItems[Wood] = 1000;
            account.AreaItems[Stone] = 800;
            account.AreaItems[Food] = 600;
            account.AreaItems[Iron] = 50;
            account.AreaItems[Sulfur] = 20;
            account.AreaItems[Swordsman] = 30;
            account.AreaItems[Ladder] = 2;

            // Two expansions open the sector east of the first one (20 x 10 tiles in all); the keep,
            // the wall, the gatehouse and the six towers of one sector have no place of their own (the
            // wall's layout places them); the buildings stand on the grid in two rows.
            AddBuilding(account, HorizontalExpansion, 10, 0);
            AddBuilding(account, VerticalExpansion, 10, 0);
            foreach (int fortification in new[] { 102200000, 102200010, 102200050, TowerXmlId, TowerXmlId, TowerXmlId, TowerXmlId, TowerXmlId, TowerXmlId })
            {
                AddBuilding(account, fortification, 0, 0);
            }
            int[] row = { 102200020, 102200030, 102200030, 102200040, 102200090 };
            for (int i = 0; i < row.Length; i++)
            {
                AddBuilding(account, row[i], 1 + 4 * i, 1);
            }
            int[] secondRow = { 102200100, 102200110, 102200120 };
            for (int i = 0; i < secondRow.Length; i++)
            {
                AddBuilding(account, secondRow[i], 1 + 4 * i, 5);
            }
            CreateCastleState(account);

            string[] heroNames = { "Aldo", "Berit" };
            for (int i = 0; i < heroNames.Length; i++)
            {
                var hero = new Hero { Id = HeroIdOffset + 10 * playerId + i, Name = heroNames[i] };
                hero.Items[Swordsman] = 10 * (i + 1);
                hero.Items[HeroXp] = 20;
                account.Heroes.Add(hero);
            }

            account.Alliance = new Alliance { Id = AllianceIdOffset + playerId, Name = "Stand-in Guard", Tag = "SIG" };
            account.Alliance.Members.Add(new AllianceMember { PlayerId = playerId, Name = account.Name });
            account.Alliance.Members.Add(new AllianceMember { PlayerId = AllyIdOffset + playerId, Name = "Cedric" });

            account.Mails.Add(new DataMailNetwork
            {
                MailId = 1,
                SenderId = AllyIdOffset + playerId,
                SenderName = "Cedric",
                ReceiverId = playerId,
                ReceiverName = account.Name,
                Header = "Welcome to the alliance",
                SendTimeStamp = UnixNow() - 60,
                Type = new DataMailTypeNetwork { Value = DataMailTypeNetwork.DataMailTypeType.PLAYER },
                BoxType = new DataMailBoxTypeNetwork { Value = DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN }
            });
            account.Quests.Add(new DataIQuestViewNetwork
            {
                QuestId = BuildFarmQuest,
                State = new DataQuestStateNetwork { Value = DataQuestStateNetwork.DataQuestStateType.STARTED },
                Amount = 1
            });
            int[,] missions = { { DailyTimeMission, DailyTimeMissionRewards, 3600 }, { ShortDailyTimeMission, ShortDailyTimeMissionRewards, 1800 } };
            for (int i = 0; i < missions.GetLength(0); i++)
            {
                account.TimeMissions.Add(new DataITimeMissionViewNetwork
                {
                    MissionId = i + 1,
                    Status = new DataMissionStatusNetwork { Value = DataMissionStatusNetwork.DataMissionStatusType.ACCEPTABLE },
                    ComponentId = missions[i, 0],
                    RewardSetId = missions[i, 1],
                    Duration = missions[i, 2],
                    RemainingTime = missions[i, 2]
                });
            }
            account.PrivateOffers.Add(new DataIPrivateOfferInfoNetwork
            {
                QuestId = GoldOffer,
                Iteration = 1,
                StateId = OfferPending,
                Description = "{}",
                Duration = 86400,
                RemainingSeconds = 86400,
                SecondsToNextStatusCheck = 3600
            });
            account.SpecialEvents.Add(new ResponseSpecialEventStartNetwork
            {
                StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                Type = new DataSpecialEventNetwork { Value = DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_DAILY },
                Duration = 86400,
                RemainingTime = 43200,
                Params = new List<DataSpecialEventKeyValuePairNetwork>
                {
                    EventParam(DataSpecialEventParamNetwork.DataSpecialEventParamType.POINT_EVENT_COMPONENT_ID, PointsEventComponent),
                    EventParam(DataSpecialEventParamNetwork.DataSpecialEventParamType.POINT_EVENT_POINTS, 0)
                }
            });
            CreateSocialState(account);
        }

        /// <summary>
        /// What login sends of the player's state, in the order the client needs it: the entities
        /// (faction, alliance, player, home area, heroes, the other member), the area's place on the
        /// map, the player info (before the values, whose change handlers read it), the values,
        /// the home area with its buildings, then the mail, quest, time mission, offer and event.
        /// </summary>
        private void SendLoginState(Session session)
        {
            Account account = session.Account;
            lock (stateLock)
            {
                DataEntityTokenNetwork faction = Token(account.ChosenFaction, EntityType.FACTION);
                DataEntityTokenNetwork alliance = account.Alliance != null ? Token(account.Alliance.Id, EntityType.ALLIANCE) : null;
                DataEntityTokenNetwork player = Token(account.PlayerId, EntityType.PLAYER);
                DataEntityTokenNetwork area = Token(account.AreaId, EntityType.AREA);
                var entities = new List<DataEntityUpdateNetwork> { new DataEntityUpdateNetwork { EntityToken = faction } };
                if (alliance != null)
                {
                    entities.Add(OwnEntity(alliance, faction));
                }
                entities.Add(OwnEntity(player, alliance ?? faction));
                entities.Add(OwnEntity(area, player));
                entities.AddRange(account.Heroes.Select(hero => OwnEntity(Token(hero.Id, EntityType.HERO), area)));
                entities.AddRange((account.Alliance != null ? account.Alliance.Members : new List<AllianceMember>()).Where(m => m.PlayerId != account.PlayerId)
                    .Select(m => new DataEntityUpdateNetwork { EntityToken = Token(m.PlayerId, EntityType.PLAYER), ParentEntityToken = alliance }));
                Reply(session, (int)DataMobileCommandType.EntityUpdate, EntityUpdate(entities));
                Reply(session, (int)DataMobileCommandType.UpdateAreaPosition, new ResponseUpdateAreaPositionNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    AreaId = account.AreaId,
                    MapId = MainKingdomMapId,
                    PosX = account.AreaX,
                    PosY = account.AreaY
                });
                Reply(session, (int)DataMobileCommandType.PlayerInfo, PlayerInfo(account));
                var values = new List<DataEntityUpdateNetwork> { PlayerEntity(account, true), AreaEntity(account, true) };
                values.AddRange(account.Heroes.Select(hero => HeroEntity(account, hero, true)));
                Reply(session, (int)DataMobileCommandType.EntityUpdate, EntityUpdate(values));
                Reply(session, (int)DataMobileCommandType.GetArea, AreaReply(account, true));
                Reply(session, (int)DataMobileCommandType.MailBox, new ResponseMailBoxNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    Mails = account.Mails,
                    ServerTime = UnixNow()
                });
                Reply(session, (int)DataMobileCommandType.QuestUpdates, new ResponseQuestUpdatesNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    QuestUpdates = account.Quests
                });
                Reply(session, (int)DataMobileCommandType.UpdateTimeMissions, new ResponseUpdateTimeMissionsNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    TimeMissions = account.TimeMissions,
                    TimeMissionCountdown = 3600
                });
                SendProgressState(session);
                Reply(session, (int)DataMobileCommandType.ActivePrivateOffers, new ResponseActivePrivateOffersNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    PrivateOffers = account.PrivateOffers
                });
                Reply(session, (int)DataMobileCommandType.SpecialEventStartAll, new ResponseSpecialEventStartAllNetwork
                {
                    StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                    AllEventStartResponses = account.SpecialEvents
                });
            }
        }

        private ResponsePlayerInfoNetwork PlayerInfo(Account account)
        {
            return new ResponsePlayerInfoNetwork
            {
                StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                CommonPlayerData = new DataIPlayerCommonViewNetwork
                {
                    PlayerId = account.PlayerId,
                    Name = account.Name ?? string.Empty,
                    Level = account.Level,
                    FactionId = account.ChosenFaction,
                    FactionChangeCooldown = Seconds(account.FactionChangeEnd),
                    AllianceId = account.Alliance != null ? account.Alliance.Id : -1,
                    HonorLevelId = account.HonorLevelId,
                    FearLevelId = account.FearLevelId
                },
                UnitPlayerData = new DataIPlayerUnitLevelViewNetwork { SoldierLevels = account.SoldierLevels, ToolLevels = account.ToolLevels },
                Areas = new List<DataIAreaBasicInfoViewNetwork> { AreaInfo(account) }
            };
        }

        private static DataIAreaBasicInfoViewNetwork AreaInfo(Account account)
        {
            return new DataIAreaBasicInfoViewNetwork
            {
                AreaId = account.AreaId,
                PlayerId = account.PlayerId,
                MapId = MainKingdomMapId,
                X = account.AreaX,
                Y = account.AreaY,
                Name = account.Name ?? string.Empty,
                PlayerName = account.Name ?? string.Empty,
                FactionId = account.ChosenFaction,
                Status = new DataAreaStatusNetwork { Value = DataAreaStatusNetwork.DataAreaStatusType.CASTLE },
                ProtectionType = new Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork()
            };
        }

        /// <summary> The home area with its values and building views, as the area reply carries it. </summary>
        private static ResponseGetAreaNetwork AreaReply(Account account, bool own)
        {
            // A foreign area comes with its player, the area's parent.
            var updates = new List<DataEntityUpdateNetwork> { AreaEntity(account, own) };
            if (!own)
            {
                updates.Insert(0, PlayerEntity(account, false));
            }
            return new ResponseGetAreaNetwork
            {
                StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                EntityUpdates = updates,
                AreaId = account.AreaId,
                AreaInfo = AreaInfo(account),
                AreaOwnerInfo = new DataISimpleAreaOwnerInfoViewNetwork { PlayerId = account.PlayerId, Name = account.Name ?? string.Empty, FactionId = FactionId },
                IsoWorldObjects = new DataIAreaBuildingsViewNetwork { BuildingViews = account.Buildings }
            };
        }

        private static DataEntityUpdateNetwork PlayerEntity(Account account, bool own)
        {
            DataEntityUpdateNetwork update = OwnEntity(Token(account.PlayerId, EntityType.PLAYER), account.Alliance != null ? Token(account.Alliance.Id, EntityType.ALLIANCE) : Token(FactionId, EntityType.FACTION));
            update.IsOwnEntity = own;
            update.InventoryChanges = Inventory(account.PlayerItems);
            return update;
        }

        private static DataEntityUpdateNetwork AreaEntity(Account account, bool own)
        {
            DataEntityUpdateNetwork update = OwnEntity(Token(account.AreaId, EntityType.AREA), Token(account.PlayerId, EntityType.PLAYER));
            update.IsOwnEntity = own;
            update.InventoryChanges = Inventory(account.AreaItems);
            return update;
        }

        private static DataEntityUpdateNetwork HeroEntity(Account account, Hero hero, bool own)
        {
            DataEntityUpdateNetwork update = OwnEntity(Token(hero.Id, EntityType.HERO), Token(account.AreaId, EntityType.AREA));
            update.IsOwnEntity = own;
            update.InventoryChanges = Inventory(hero.Items);
            return update;
        }

        private static List<DataDoubleInventoryEntryNetwork> Inventory(Dictionary<int, double> items)
        {
            return items.Select(item => new DataDoubleInventoryEntryNetwork { XmlId = item.Key, Value = item.Value }).ToList();
        }

        private static ResponseEntityUpdateNetwork EntityUpdate(List<DataEntityUpdateNetwork> updates)
        {
            return new ResponseEntityUpdateNetwork { StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK), EntityUpdates = updates };
        }

        private static void AddBuilding(Account account, int xmlId, int x, int y)
        {
            account.Buildings.Add(new DataIBuildingViewNetwork { Id = account.NextBuildingId++, XmlId = xmlId, X = GridOrigin + x, Y = GridOrigin + y });
        }

        /// <summary> Adds to (or, with add false, sets) one of the player's values; the reply carries the player. </summary>
        private void ChangePlayerItem(Session session, RequestCheatNetwork cheat, int itemId, int amount, bool add)
        {
            Account account = session.Account;
            if (add)
            {
                Add(account.PlayerItems, itemId, amount);
            }
            else
            {
                account.PlayerItems[itemId] = amount;
            }
            ReplyCheat(session, cheat, itemId + " is now " + account.PlayerItems[itemId], PlayerEntity(account, true));
        }

        /// <summary> Gives the quest in the state (it starts anew), or completes it; a quest update carries it. </summary>
        private void SetQuest(Session session, RequestCheatNetwork cheat, DataQuestStateNetwork.DataQuestStateType state)
        {
            int questId;
            if (cheat.Params.Count == 0 || !int.TryParse(cheat.Params[0], out questId) || balancing.Value.GetItemVO<QuestsItemXmlNodeVO>(questId) == null)
            {
                ReplyCheat(session, cheat, "usage: " + cheat.CheatName + " questId", null, false);
                return;
            }
            List<DataIQuestViewNetwork> quests = session.Account.Quests;
            DataIQuestViewNetwork quest = quests.FirstOrDefault(q => q.QuestId == questId);
            if (quest == null)
            {
                quest = new DataIQuestViewNetwork { QuestId = questId };
                quests.Add(quest);
            }
            quest.State = new DataQuestStateNetwork { Value = state };
            Reply(session, (int)DataMobileCommandType.QuestUpdates, new ResponseQuestUpdatesNetwork
            {
                StatusCode = Status(DataStatusCodeNetwork.DataStatusCodeType.OK),
                QuestUpdates = new List<DataIQuestViewNetwork> { quest }
            });
            ReplyCheat(session, cheat, "quest " + questId + " " + state, null);
        }

        private static void Add(Dictionary<int, double> items, int itemId, int amount)
        {
            double value;
            items.TryGetValue(itemId, out value);
            items[itemId] = value + amount;
        }

        private static int ParseInt(List<string> parameters, int index)
        {
            int value;
            return parameters != null && index < parameters.Count && int.TryParse(parameters[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static DataSpecialEventKeyValuePairNetwork EventParam(DataSpecialEventParamNetwork.DataSpecialEventParamType key, int value)
        {
            return new DataSpecialEventKeyValuePairNetwork { Key = new DataSpecialEventParamNetwork { Value = key }, Value = value };
        }

        private static int UnixNow()
        {
            return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
