// Stand-in for the game server, the military part: the home area's production queues (recruiting,
// tools, healing) and unit upgrades, the heroes' names, skins, units, tool tiers and experience,
// hero movements and the battles they start, one foreign hero's attack on the castle, the castle's
// shield, and loot after a battle. Costs and times are the balancing data's (src/Resources/ItemsXml.json,
// read with the client's own balancing classes); a queue's running order, an upgrade, a movement and
// a battle end on the clock (checked each second), and their ends are pushed as the server would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.helpers;
using com.elroria.warlands.gameplay.pathfinding.Enums;
using Gen.Com.Elroria.Warlands.Base.Service.Context.Api;
using com.elroria.warlands.gameplay.specialEvents.model;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Data.Military.Production;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Hero;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Militaryproduction;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Hero;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Production;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Military.Upgrade;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Military.Upgrade;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Request.Hero;
using Gen.Com.Elroria.Warlands.Protocol.Request.Military.Upgrade;
using Gen.Com.Elroria.Warlands.Protocol.Request.Militaryproduction;
using Gen.Com.Elroria.Warlands.Protocol.Request.Movement;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Battle;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using Gen.Com.Elroria.Warlands.Xml.Object;
using SilentOrbit.ProtocolBuffers;
using EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;
using HeroStatus = Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType;
using ProductionType = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionTypeNetwork.DataMilitaryProductionTypeType;
using QueueChange = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryResponseTypeNetwork.DataMilitaryResponseTypeType;
using DoubleState = Gen.Com.Elroria.Warlands.Base.Data.Military.Production.DataMilitaryProductionSlotStateNetwork.DataMilitaryProductionSlotStateType;
using StatusType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        // Balancing ids the military part names (ItemsXml.json).
        public const int WoundedSwordsman = 104200010;
        public const int HeroXpPackage = 129100000;
        public const int ShieldProperty = 101100224;
        public const int FirstHeroSkin = 110100001;
        public const int SecondHeroSkin = 110100002;
        public const int RecruitmentSlotsProperty = 101100027;
        public const int ToolProductionSlotsProperty = 101100030;
        public const int HealingSlotsProperty = 101100161;

        // Entity ids beside the player's id: the foreign player who attacks the castle, and his hero.
        public const int RaiderPlayerIdOffset = 5000;
        public const int RaiderHeroIdOffset = 6000;

        /// <summary> Seconds a hero needs for one tile; seconds of a battle's preparation. </summary>
        public const int SecondsPerTile = 1;
        public const int PreparationSeconds = 60;

        /// <summary> The game's balancing data (src/Resources/ItemsXml.json), read once with the client's own classes. </summary>
        private static readonly Lazy<BalancingXmlModel> balancing = new Lazy<BalancingXmlModel>(() => new BalancingXmlModel());

        private Timer clock;
        private int nextBattleId = 1;
        private readonly List<Battle> battles = new List<Battle>();

        /// <summary> One order of a production queue; the first of a queue runs until Ends. </summary>
        private class Order
        {
            public DataIMilitaryProductionSlotNetwork Slot;
            public DateTime Ends;
        }

        private class Upgrade
        {
            public int Level;
            public int NextLevel;
            public DateTime Ends;
        }

        private class Move
        {
            public int HeroId;
            public int X;
            public int Y;
            public DateTime Arrives;
            public DataBattleContextNetwork Context;
        }

        /// <summary> A battle on the main kingdom's map, at server coordinates. </summary>
        private class Battle
        {
            public int Id;
            public int X;
            public int Y;
            public Account Owner;
            public DataWorldMapHeroNetwork Attacker;
            public EntityType DefenderType;
            public int DefenderId;
            public bool Destruction;
            public DateTime Ends;
            public List<int> AttackSupporters = new List<int>();
            public List<int> DefenseSupporters = new List<int>();
        }

        private partial class Account
        {
            public bool MilitaryStateMade;
            public int NextProcessId = 1;
            public Dictionary<ProductionType, List<Order>> Queues = new Dictionary<ProductionType, List<Order>>
            {
                { ProductionType.SOLDIER, new List<Order>() }, { ProductionType.TOOL, new List<Order>() }, { ProductionType.WOUNDED, new List<Order>() }
            };
            public Dictionary<ProductionType, int> SlotCounts = new Dictionary<ProductionType, int>
            {
                { ProductionType.SOLDIER, 2 }, { ProductionType.TOOL, 1 }, { ProductionType.WOUNDED, 1 }
            };
            public Dictionary<ProductionType, Upgrade> Upgrades = new Dictionary<ProductionType, Upgrade>();
            public Dictionary<int, int> HeroSkins = new Dictionary<int, int>();
            public Dictionary<int, List<bool>> HeroToolTiers = new Dictionary<int, List<bool>>();
            public List<bool> CastleToolTiers = new List<bool> { true, true, true };
            public List<Move> Moves = new List<Move>();
            public DateTime ProtectionEnds;
        }

        partial void AddMilitaryHandlers()
        {
            clock = new Timer(_ =>
            {
                try
                {
                    Tick();
                }
                catch (Exception e)
                {
                    // A push to a connection that is gone, or a fault of the stand-in: logged, the clock goes on.
                    Log("clock: " + e.GetType().Name + ": " + e.Message);
                }
            }, null, 1000, 1000);

            handlers[(int)DataMobileCommandType.MilitaryProductionStart] = (session, request) =>
                Military(session, request, () => StartOrder(session, RequestMilitaryProductionStartNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.MilitaryProductionCancel] = (session, request) => Military(session, request, () =>
            {
                var cancel = RequestMilitaryProductionCancelNetwork.Deserialize(request.Payload);
                return ChangeOrder(session, cancel.ProductionType.Value, cancel.SlotId, QueueChange.CANCEL);
            });
            handlers[(int)DataMobileCommandType.MilitaryProductionDoubleSlot] = (session, request) => Military(session, request, () =>
            {
                var twice = RequestMilitaryProductionDoubleSlotNetwork.Deserialize(request.Payload);
                return ChangeOrder(session, twice.ProductionType.Value, twice.SlotId, QueueChange.DOUBLE);
            });
            handlers[(int)DataMobileCommandType.MilitaryProductionSkip] = (session, request) => Military(session, request, () =>
            {
                var skip = RequestMilitaryProductionSkipNetwork.Deserialize(request.Payload);
                return ChangeOrder(session, skip.Type.Value, skip.SlotId, QueueChange.SKIP);
            });
            handlers[(int)DataMobileCommandType.MilitaryProductionSkipAll] = (session, request) => Military(session, request, () =>
                ChangeOrder(session, RequestMilitaryProductionSkipAllNetwork.Deserialize(request.Payload).MilitaryType.Value, -1, QueueChange.SKIP_ALL));
            handlers[(int)DataMobileCommandType.MilitaryProductionBuySlot] = (session, request) =>
                Military(session, request, () => BuySlot(session, RequestMilitaryProductionBuySlotNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.TrashUnits] = (session, request) =>
                Military(session, request, () => TrashUnits(session, RequestTrashUnitsNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.MilitaryUpgrade] = (session, request) => Military(session, request, () =>
            {
                var upgrade = RequestMilitaryUpgradeNetwork.Deserialize(request.Payload);
                return StartUpgrade(session.Account, upgrade.LevelXmlId);
            });
            handlers[(int)DataMobileCommandType.SkipMilitaryUpgrade] = (session, request) =>
                Military(session, request, () => SkipUpgrade(session.Account, RequestSkipMilitaryUpgradeNetwork.Deserialize(request.Payload).LevelXmlId));
            handlers[(int)DataMobileCommandType.PremiumToolHeroPurchase] = (session, request) =>
                Military(session, request, () => BuyHeroTools(session.Account, RequestPremiumToolHeroPurchaseNetwork.Deserialize(request.Payload)));

            handlers[(int)DataMobileCommandType.ChangeHeroName] = (session, request) => Military(session, request, () =>
            {
                var rename = RequestChangeHeroNameNetwork.Deserialize(request.Payload);
                Hero hero = session.Account.Heroes.FirstOrDefault(h => h.Id == rename.HeroId);
                if (hero == null || string.IsNullOrWhiteSpace(rename.NewName))
                {
                    return new ResponseChangeHeroNameNetwork { StatusCode = Status(hero == null ? StatusType.INVALID_HERO : StatusType.INVALID_HERO_NAME), HeroId = rename.HeroId };
                }
                hero.Name = rename.NewName.Trim();
                Log("hero " + hero.Id + " is now named " + hero.Name);
                return new ResponseChangeHeroNameNetwork { StatusCode = Status(StatusType.OK), HeroId = hero.Id, NewName = hero.Name };
            });
            handlers[(int)DataMobileCommandType.ChangeHeroSkin] = (session, request) => Military(session, request, () =>
            {
                var skin = RequestChangeHeroSkinNetwork.Deserialize(request.Payload);
                bool known = balancing.Value.GetItemVOById(skin.SkinItemId) is com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins.HeroSkinItemXmlNodeVO;
                if (!known || Amount(session.Account.PlayerItems, skin.SkinItemId) <= 0 || !session.Account.Heroes.Any(h => h.Id == skin.HeroId))
                {
                    return new ResponseChangeHeroSkinNetwork { StatusCode = Status(StatusType.ERROR_UNDEFINED), HeroId = skin.HeroId };
                }
                session.Account.HeroSkins[skin.HeroId] = skin.SkinItemId;
                Log("hero " + skin.HeroId + " wears skin " + skin.SkinItemId);
                return new ResponseChangeHeroSkinNetwork { StatusCode = Status(StatusType.OK), HeroId = skin.HeroId, NewSkinItemId = skin.SkinItemId };
            });
            handlers[(int)DataMobileCommandType.ChangeHeroUnits] = (session, request) =>
                Military(session, request, () => MoveUnits(session.Account, RequestChangeHeroUnitsNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.BuyHeroXp] = (session, request) =>
                Military(session, request, () => BuyHeroXp(session.Account, RequestBuyHeroXpNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.ChangeHeroToolTierSettings] = (session, request) => Military(session, request, () =>
            {
                var tiers = RequestChangeHeroToolTierSettingsNetwork.Deserialize(request.Payload);
                bool known = session.Account.Heroes.Any(h => h.Id == tiers.HeroId);
                if (known)
                {
                    session.Account.HeroToolTiers[tiers.HeroId] = tiers.NewSettings;
                    Log("hero " + tiers.HeroId + " uses tool tiers " + string.Join(" ", tiers.NewSettings) + " (" + tiers.Usage.Value + ")");
                }
                return new ResponseChangeHeroToolTierSettingsNetwork { StatusCode = Status(known ? StatusType.OK : StatusType.ERROR_UNDEFINED) };
            });
            handlers[(int)DataMobileCommandType.SetDefendingCastleToolTier] = (session, request) => Military(session, request, () =>
            {
                session.Account.CastleToolTiers = RequestSetDefendingCastleToolTierNetwork.Deserialize(request.Payload).ToolTiers;
                Log("castle " + session.Account.AreaId + " uses tool tiers " + string.Join(" ", session.Account.CastleToolTiers));
                return new ResponseSetDefendingCastleToolTierNetwork { StatusCode = Status(StatusType.OK) };
            });
            handlers[(int)DataMobileCommandType.GetBattleStrengthHero] = (session, request) => Military(session, request, () =>
            {
                int heroId = RequestGetBattleStrengthHeroNetwork.Deserialize(request.Payload).HeroId;
                Hero hero = session.Account.Heroes.FirstOrDefault(h => h.Id == heroId);
                return new ResponseGetBattleStrengthHeroNetwork
                {
                    StatusCode = Status(hero != null ? StatusType.OK : StatusType.ERROR_UNDEFINED),
                    HeroId = heroId,
                    BattleStrengthAttack = hero != null ? Strength(hero.Items, true) : 0,
                    BattleStrengthDefense = hero != null ? Strength(hero.Items, false) : 0,
                    Loot = hero != null ? LootCapacity(hero.Items) : 0
                };
            });
            handlers[(int)DataMobileCommandType.GetLootHero] = (session, request) => Military(session, request, () =>
            {
                int heroId = ((RequestGetLootHeroNetwork)new RequestGetLootHeroNetwork().ToObject(request.Payload)).HeroId;
                Hero hero = session.Account.Heroes.FirstOrDefault(h => h.Id == heroId);
                return new ResponseGetLootHeroNetwork { StatusCode = Status(hero != null ? StatusType.OK : StatusType.ERROR_UNDEFINED), HeroId = heroId, Loot = hero != null ? LootCapacity(hero.Items) : 0 };
            });
            handlers[(int)DataMobileCommandType.GetBattleStrengthArea] = (session, request) => Military(session, request, () =>
            {
                int areaId = RequestGetBattleStrengthAreaNetwork.Deserialize(request.Payload).AreaId;
                Account owner = accounts.FirstOrDefault(a => a.AreaId == areaId);
                return new ResponseGetBattleStrengthAreaNetwork
                {
                    StatusCode = Status(owner != null ? StatusType.OK : StatusType.ERROR_UNDEFINED),
                    AreaId = areaId,
                    BattleStrengthDefense = owner != null ? Strength(owner.AreaItems, false) : 0
                };
            });

            handlers[(int)DataMobileCommandType.GetPreBattleInfo] = (session, request) =>
                Military(session, request, () => PreBattleInfo(session.Account, RequestGetPreBattleInfoNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.BattleInfo] = (session, request) => Military(session, request, () =>
            {
                int battleId = RequestBattleInfoNetwork.Deserialize(request.Payload).BattleId;
                Battle battle = battles.FirstOrDefault(b => b.Id == battleId);
                return battle != null ? BattleInfo(battle) : new ResponseBattleInfoNetwork { StatusCode = Status(StatusType.ERROR_UNDEFINED), BattleId = battleId };
            });
            handlers[(int)DataMobileCommandType.MovementStart] = (session, request) =>
                Military(session, request, () => StartMove(session.Account, RequestMovementStartNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.BuyProtectionTime] = (session, request) =>
                Military(session, request, () => BuyShield(session.Account, RequestBuyProtectionTimeNetwork.Deserialize(request.Payload)));

            cheats["startmilitaryupgrade"] = (session, cheat) =>
            {
                ResponseMilitaryUpgradeNetwork answer = StartUpgrade(session.Account, ParseInt(cheat.Params, 0));
                Reply(session, (int)DataMobileCommandType.MilitaryUpgrade, answer);
                ReplyCheat(session, cheat, "upgrade of " + ParseInt(cheat.Params, 0) + ": " + answer.StatusCode.Value, null, answer.StatusCode.Value == StatusType.OK);
            };
            cheats["addgsp"] = (session, cheat) => ChangePlayerItem(session, cheat, ParseInt(cheat.Params, 0), ParseInt(cheat.Params, 1), true);
            cheats["killall"] = (session, cheat) =>
            {
                // The hero's soldiers fall: they come home wounded.
                Account account = session.Account;
                Hero hero = account.Heroes.FirstOrDefault(h => h.Id == cheat.ContextHeroId);
                if (hero == null)
                {
                    ReplyCheat(session, cheat, "no hero " + cheat.ContextHeroId, null, false);
                    return;
                }
                int fallen = WoundHero(account, hero);
                ReplyCheat(session, cheat, fallen + " soldiers of hero " + hero.Id + " wounded", HeroEntity(account, hero, true));
                Reply(session, (int)DataMobileCommandType.EntityUpdate, EntityUpdate(new List<DataEntityUpdateNetwork> { AreaEntity(account, true) }));
            };
            cheats["setprotection"] = (session, cheat) =>
            {
                session.Account.ProtectionEnds = DateTime.UtcNow.AddSeconds(Math.Max(0, ParseInt(cheat.Params, 0)));
                Reply(session, (int)DataMobileCommandType.BuyProtectionTime, Protection(session.Account));
                ReplyCheat(session, cheat, "protection " + ParseInt(cheat.Params, 0) + " s", null);
            };
            cheats["skippreparation"] = (session, cheat) =>
            {
                // The battle at "X:Y" (server position) ends now.
                string[] place = cheat.Params.Count > 0 ? cheat.Params[0].Split(':') : new string[0];
                Battle battle = place.Length == 2 ? battles.FirstOrDefault(b => b.X.ToString() == place[0] && b.Y.ToString() == place[1]) : null;
                if (battle == null)
                {
                    ReplyCheat(session, cheat, "no battle at " + string.Join(" ", cheat.Params), null, false);
                    return;
                }
                battle.Ends = DateTime.UtcNow;
                ReplyCheat(session, cheat, "battle " + battle.Id + " ends", null);
                Tick();
            };
        }

        /// <summary> Runs a military request for a logged-in player under the state lock and replies with its answer. </summary>
        private void Military(Session session, Core.Net.BinaryServerCommand request, Func<IProtoBuf> answer)
        {
            if (session.Account == null)
            {
                AnswerUnhandled(session, request);
                return;
            }
            lock (stateLock)
            {
                MakeMilitaryState(session.Account);
                Reply(session, request.CommandID, answer());
            }
        }

        /// <summary>
        /// After login: the queues and slots of the home area, the own heroes' full view, a running
        /// upgrade, the battles that concern the player (among them the foreign hero's attack on
        /// the castle) and the shield.
        /// </summary>
        private void SendMilitaryLoginState(Session session)
        {
            Account account = session.Account;
            lock (stateLock)
            {
                MakeMilitaryState(account);
                Reply(session, (int)DataMobileCommandType.MilitaryProductionSlotsInfo, new ResponseMilitaryProductionSlotsInfoNetwork
                {
                    StatusCode = Status(StatusType.OK),
                    AreaId = account.AreaId,
                    EntityUpdates = new List<DataEntityUpdateNetwork> { AreaEntity(account, true), PlayerEntity(account, true) },
                    MilitaryProduction = new DataIAreaMilitaryProductionViewNetwork
                    {
                        AvailableRecruitingSlots = account.SlotCounts[ProductionType.SOLDIER],
                        AvailableToolProductionSlots = account.SlotCounts[ProductionType.TOOL],
                        AvailableHealingSlots = account.SlotCounts[ProductionType.WOUNDED],
                        RecruitingSlots = QueueSlots(account, ProductionType.SOLDIER),
                        ToolProductionSlots = QueueSlots(account, ProductionType.TOOL),
                        HealingSlots = QueueSlots(account, ProductionType.WOUNDED)
                    }
                });
                Reply(session, (int)DataMobileCommandType.HeroesInfo, new ResponseHeroesInfoNetwork
                {
                    StatusCode = Status(StatusType.OK),
                    Heroes = account.Heroes.Select(hero => HeroFullView(account, hero)).ToList()
                });
                foreach (Upgrade upgrade in account.Upgrades.Values)
                {
                    Reply(session, (int)DataMobileCommandType.MilitaryUpgrade, UpgradeAnswer(upgrade, StatusType.OK));
                }
                Reply(session, (int)DataMobileCommandType.BattlesInfo, new ResponseBattlesInfoNetwork
                {
                    StatusCode = Status(StatusType.OK),
                    Battles = battles.Where(b => Concerns(b, account)).Select(BattleView).ToList()
                });
                if (account.ProtectionEnds > DateTime.UtcNow)
                {
                    Reply(session, (int)DataMobileCommandType.BuyProtectionTime, Protection(account));
                }
            }
        }

        /// <summary>
        /// What a player has of the military at the start: wounded soldiers in the hospital, two
        /// hero experience packages, two hero skins (the heroes wear the first), and a foreign hero on his way to the
        /// castle (a battle in preparation).
        /// </summary>
        private void MakeMilitaryState(Account account)
        {
            if (account.MilitaryStateMade)
            {
                return;
            }
            account.MilitaryStateMade = true;
            // The order sizes of the recruiting, tool and healing queues: the area's buildings' buffs.
            foreach (int capacity in new[] { RecruitmentSlotsProperty, ToolProductionSlotsProperty, HealingSlotsProperty })
            {
                account.AreaItems[capacity] = account.Buildings.Select(b => balancing.Value.GetItemVOById(b.XmlId) as com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings.BuildingItemXmlNodeVo)
                    .Where(b => b != null).Sum(b => { BuffXmlNodeVO buff; return b.TryGetBuffById(capacity, out buff) ? buff.Value : 0; });
            }
            account.AreaItems[WoundedSwordsman] = 12;
            account.PlayerItems[HeroXpPackage] = 2;
            account.PlayerItems[FirstHeroSkin] = 1;
            account.PlayerItems[SecondHeroSkin] = 1;
            foreach (Hero hero in account.Heroes)
            {
                account.HeroSkins[hero.Id] = FirstHeroSkin;
            }
            int raider = RaiderPlayerIdOffset + account.PlayerId;
            battles.Add(new Battle
            {
                Id = nextBattleId++,
                X = account.AreaX,
                Y = account.AreaY,
                Owner = account,
                Attacker = new DataWorldMapHeroNetwork
                {
                    EntityId = RaiderHeroIdOffset + account.PlayerId,
                    Type = new DataEntityTypeNetwork { Value = EntityType.HERO },
                    WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.HERO },
                    Position = Point(account.AreaX + 3, account.AreaY),
                    WorldMapObjectStatus = new DataWorldMapObjectStatusNetwork { Value = HeroStatus.ON_WORLD_MAP_BATTLE },
                    OwnerId = raider,
                    Name = "Raider",
                    SkinId = FirstHeroSkin,
                    PlayerName = "Morgan",
                    FactionId = FactionId,
                    Level = 1,
                    PlayerLevel = 1
                },
                DefenderType = EntityType.AREA,
                DefenderId = account.AreaId,
                Ends = DateTime.UtcNow.AddHours(2)
            });
        }

        // ---- production queues ----

        private static List<DataIMilitaryProductionSlotNetwork> QueueSlots(Account account, ProductionType type)
        {
            DateTime now = DateTime.UtcNow;
            foreach (Order order in account.Queues[type])
            {
                order.Slot.TimeLeft = order == account.Queues[type][0] ? Math.Max(0, (int)Math.Ceiling((order.Ends - now).TotalSeconds)) : order.Slot.TimeTotal;
            }
            return account.Queues[type].Select(o => o.Slot).ToList();
        }

        private static ResponseMilitaryProductionUpdateNetwork QueueAnswer(Account account, ProductionType type, QueueChange change, params DataEntityUpdateNetwork[] updates)
        {
            return new ResponseMilitaryProductionUpdateNetwork
            {
                StatusCode = Status(StatusType.OK),
                AreaId = account.AreaId,
                MilitaryType = new DataMilitaryProductionTypeNetwork { Value = type },
                ResponseType = new DataMilitaryResponseTypeNetwork { Value = change },
                UpdatedList = QueueSlots(account, type),
                EntityUpdates = updates.ToList()
            };
        }

        private ResponseMilitaryProductionUpdateNetwork Refused(Account account, ProductionType type, StatusType status)
        {
            Log("player " + account.PlayerId + ": " + type + " queue request refused, " + status);
            return new ResponseMilitaryProductionUpdateNetwork
            {
                StatusCode = Status(status),
                AreaId = account.AreaId,
                MilitaryType = new DataMilitaryProductionTypeNetwork { Value = type },
                UpdatedList = QueueSlots(account, type)
            };
        }

        /// <summary> A new order: the unit's costs for the amount are taken (healing: the wounded too). </summary>
        private IProtoBuf StartOrder(Session session, RequestMilitaryProductionStartNetwork start)
        {
            Account account = session.Account;
            ProductionType type = start.ProductionType.Value;
            ItemXmlNodeVO unit = balancing.Value.GetItemVOById(start.UnitXmlId);
            Log("player " + account.PlayerId + " asks for " + start.Amount + " of " + start.UnitXmlId + " (" + type + ")");
            int seconds = UnitSeconds(unit);
            List<CostXmlNodeVO> costs = Costs(unit, CostTypeRecruit);
            if (seconds <= 0 || start.Amount <= 0 || start.AreaId != account.AreaId)
            {
                return Refused(account, type, StatusType.ERROR_UNDEFINED);
            }
            if (account.Queues[type].Count >= account.SlotCounts[type])
            {
                return Refused(account, type, StatusType.NO_EMPTY_SLOT);
            }
            if (type == ProductionType.WOUNDED && Amount(account.AreaItems, start.UnitXmlId) < start.Amount)
            {
                return Refused(account, type, StatusType.ERROR_UNDEFINED);
            }
            if (!Pay(account, costs, start.Amount))
            {
                return Refused(account, type, StatusType.INSUFFICIENT_AMOUNT);
            }
            if (type == ProductionType.WOUNDED)
            {
                Add(account.AreaItems, start.UnitXmlId, -start.Amount);
            }
            var order = new Order
            {
                Slot = new DataIMilitaryProductionSlotNetwork
                {
                    AreaId = account.AreaId,
                    ProductionType = new DataMilitaryProductionTypeNetwork { Value = type },
                    DoubleState = new DataMilitaryProductionSlotStateNetwork { Value = DoubleState.NORMAL },
                    ProcessId = account.NextProcessId++,
                    XmlId = start.UnitXmlId,
                    TotalAmount = start.Amount,
                    TimeTotal = seconds * start.Amount
                }
            };
            if (account.Queues[type].Count == 0)
            {
                order.Ends = DateTime.UtcNow.AddSeconds(order.Slot.TimeTotal);
            }
            account.Queues[type].Add(order);
            return QueueAnswer(account, type, QueueChange.START, AreaEntity(account, true), PlayerEntity(account, true));
        }

        /// <summary> Cancel (refund), double (gems, twice the units), skip one or all (gems, units at once). </summary>
        private IProtoBuf ChangeOrder(Session session, ProductionType type, int processId, QueueChange change)
        {
            Account account = session.Account;
            List<Order> queue = account.Queues[type];
            List<Order> orders = change == QueueChange.SKIP_ALL ? queue.ToList() : queue.Where(o => o.Slot.ProcessId == processId).ToList();
            if (change == QueueChange.SKIP_ALL && type == ProductionType.WOUNDED)
            {
                return HealAll(account, orders);
            }
            if (orders.Count == 0)
            {
                return Refused(account, type, StatusType.ERROR_UNDEFINED);
            }
            Order order = orders[0];
            ItemXmlNodeVO unit = balancing.Value.GetItemVOById(order.Slot.XmlId);
            int amount = orders.Sum(o => o.Slot.TotalAmount);
            if (change == QueueChange.CANCEL)
            {
                Refund(account, Costs(unit, CostTypeRecruit), order.Slot.TotalAmount >> (DoubleState.NORMAL - order.Slot.DoubleState.Value));
                if (type == ProductionType.WOUNDED)
                {
                    Add(account.AreaItems, order.Slot.XmlId, order.Slot.TotalAmount);
                }
                RemoveOrders(queue, orders);
            }
            else if (change == QueueChange.DOUBLE)
            {
                if (type == ProductionType.WOUNDED || order.Slot.DoubleState.Value == DoubleState.DOUBLED_LVL3
                    || !Pay(account, Costs(unit, CostTypeDoubling + (DoubleState.NORMAL - order.Slot.DoubleState.Value + 1)), order.Slot.TotalAmount))
                {
                    return Refused(account, type, StatusType.ERROR_UNDEFINED);
                }
                order.Slot.DoubleState.Value -= 1;
                order.Slot.TotalAmount *= 2;
            }
            else
            {
                if (!Pay(account, Costs(unit, CostTypeSkipRecruit), amount))
                {
                    return Refused(account, type, StatusType.INSUFFICIENT_AMOUNT);
                }
                foreach (Order skipped in orders)
                {
                    Finish(account, type, skipped);
                }
                RemoveOrders(queue, orders);
            }
            Log("player " + account.PlayerId + " " + change + " " + type + " order " + processId);
            return QueueAnswer(account, type, change, AreaEntity(account, true), PlayerEntity(account, true));
        }

        /// <summary> The hospital's heal all: the healing orders at their skip price, the other wounded at their revive price. </summary>
        private IProtoBuf HealAll(Account account, List<Order> orders)
        {
            var wounded = balancing.Value.GetItemVOs<WoundedSoldierItemXmlNodeVo>().Where(w => Amount(account.AreaItems, w.Id) > 0).ToList();
            var costs = orders.SelectMany(o => Costs(balancing.Value.GetItemVOById(o.Slot.XmlId), CostTypeSkipRecruit).Select(c => new { c.PropertyID, Amount = c.Amount * o.Slot.TotalAmount }))
                .Concat(wounded.SelectMany(w => Costs(w, CostTypeReviveAll).Select(c => new { c.PropertyID, Amount = c.Amount * Amount(account.AreaItems, w.Id) })))
                .GroupBy(c => c.PropertyID).Select(g => new CostXmlNodeVO { PropertyID = g.Key, Amount = g.Sum(c => c.Amount) }).ToList();
            if (orders.Count == 0 && wounded.Count == 0)
            {
                return Refused(account, ProductionType.WOUNDED, StatusType.NOT_ENOUGH_UNITS);
            }
            if (!Pay(account, costs, 1))
            {
                return Refused(account, ProductionType.WOUNDED, StatusType.INSUFFICIENT_AMOUNT);
            }
            foreach (Order order in orders)
            {
                Finish(account, ProductionType.WOUNDED, order);
            }
            account.Queues[ProductionType.WOUNDED].Clear();
            foreach (WoundedSoldierItemXmlNodeVo unit in wounded)
            {
                Add(account.AreaItems, unit.LinkedSoldierID, Amount(account.AreaItems, unit.Id));
                account.AreaItems[unit.Id] = 0;
            }
            Log("player " + account.PlayerId + " heals all wounded");
            return QueueAnswer(account, ProductionType.WOUNDED, QueueChange.SKIP_ALL, AreaEntity(account, true), PlayerEntity(account, true));
        }

        private static void RemoveOrders(List<Order> queue, List<Order> orders)
        {
            bool runningGone = orders.Contains(queue[0]);
            queue.RemoveAll(orders.Contains);
            if (runningGone && queue.Count > 0)
            {
                queue[0].Ends = DateTime.UtcNow.AddSeconds(queue[0].Slot.TimeTotal);
            }
        }

        /// <summary> An order's units join the area (healed soldiers: as the soldier they were). </summary>
        private static void Finish(Account account, ProductionType type, Order order)
        {
            int unitId = order.Slot.XmlId;
            if (type == ProductionType.WOUNDED)
            {
                var wounded = balancing.Value.GetItemVOById(unitId) as WoundedSoldierItemXmlNodeVo;
                unitId = wounded != null ? wounded.LinkedSoldierID : unitId;
            }
            Add(account.AreaItems, unitId, order.Slot.TotalAmount);
        }

        private IProtoBuf BuySlot(Session session, RequestMilitaryProductionBuySlotNetwork buy)
        {
            Account account = session.Account;
            ProductionType type = buy.ProductionType.Value;
            // A slot costs the gems of the next slot's number times the unlock price of the area's first unit of that kind.
            ItemXmlNodeVO unit = balancing.Value.GetItemVOById(type == ProductionType.TOOL ? Ladder : type == ProductionType.WOUNDED ? WoundedSwordsman : Swordsman);
            if (!Pay(account, Costs(unit, CostTypePremiumUnlock), account.SlotCounts[type] + 1))
            {
                return new ResponseMilitaryProductionBuySlotNetwork { StatusCode = Status(StatusType.INSUFFICIENT_AMOUNT), AreaId = account.AreaId, ProductionType = buy.ProductionType, AvailableSlots = account.SlotCounts[type] };
            }
            account.SlotCounts[type] += 1;
            Log("player " + account.PlayerId + " buys " + type + " slot " + account.SlotCounts[type]);
            return new ResponseMilitaryProductionBuySlotNetwork
            {
                StatusCode = Status(StatusType.OK),
                AreaId = account.AreaId,
                ProductionType = buy.ProductionType,
                AvailableSlots = account.SlotCounts[type],
                EntityUpdates = new List<DataEntityUpdateNetwork> { PlayerEntity(account, true) }
            };
        }

        private IProtoBuf TrashUnits(Session session, RequestTrashUnitsNetwork trash)
        {
            Account account = session.Account;
            int amount = Math.Min(trash.Amount, Amount(account.AreaItems, trash.XmlId));
            bool wounded = balancing.Value.GetItemVOById(trash.XmlId) is WoundedSoldierItemXmlNodeVo;
            if (!wounded || amount <= 0)
            {
                return new ResponseTrashUnitsNetwork { StatusCode = Status(StatusType.ERROR_UNDEFINED), AreaId = account.AreaId };
            }
            Add(account.AreaItems, trash.XmlId, -amount);
            Log("player " + account.PlayerId + " dismisses " + amount + " of " + trash.XmlId);
            return new ResponseTrashUnitsNetwork { StatusCode = Status(StatusType.OK), AreaId = account.AreaId, EntityUpdates = new List<DataEntityUpdateNetwork> { AreaEntity(account, true) } };
        }

        // ---- unit upgrades ----

        private ResponseMilitaryUpgradeNetwork UpgradeAnswer(Upgrade upgrade, StatusType status, params DataEntityUpdateNetwork[] updates)
        {
            var level = balancing.Value.GetItemVOById(upgrade.Level) as IUnitLevelItemXmlNodeVo;
            return new ResponseMilitaryUpgradeNetwork
            {
                StatusCode = Status(status),
                LevelXmlId = upgrade.Level,
                Type = new DataMilitaryProductionTypeNetwork { Value = level is ToolLevelItemXmlNodeVo ? ProductionType.TOOL : ProductionType.SOLDIER },
                UpgradeSlot = new DataUnitLevelUpgradeNetwork { UnitLevelId = upgrade.NextLevel, FinishTimeDelta = Math.Max(0, (int)Math.Ceiling((upgrade.Ends - DateTime.UtcNow).TotalSeconds)) },
                EntityUpdates = updates.ToList()
            };
        }

        /// <summary> A level the player has, with a next level, while no upgrade of its kind runs; its upgrading costs are taken. </summary>
        private ResponseMilitaryUpgradeNetwork StartUpgrade(Account account, int levelId)
        {
            var level = balancing.Value.GetItemVOById(levelId) as IUnitLevelItemXmlNodeVo;
            var upgrade = new Upgrade { Level = levelId, NextLevel = level != null ? level.UpgradeUnitLevelId : 0 };
            ProductionType type = level is ToolLevelItemXmlNodeVo ? ProductionType.TOOL : ProductionType.SOLDIER;
            if (level == null || upgrade.NextLevel <= 0 || !Levels(account, type).Contains(levelId) || account.Upgrades.ContainsKey(type))
            {
                return UpgradeAnswer(upgrade, StatusType.ERROR_UNDEFINED);
            }
            if (!Pay(account, Costs((ItemXmlNodeVO)level, CostTypeUpgrade), 1))
            {
                return UpgradeAnswer(upgrade, StatusType.INSUFFICIENT_AMOUNT);
            }
            upgrade.Ends = DateTime.UtcNow.AddSeconds(UpgradeSeconds(level));
            account.Upgrades[type] = upgrade;
            Log("player " + account.PlayerId + " upgrades " + levelId + " to " + upgrade.NextLevel);
            return UpgradeAnswer(upgrade, StatusType.OK, PlayerEntity(account, true), AreaEntity(account, true));
        }

        /// <summary> Ends the running upgrade of that level at once, or upgrades it instantly; gems as the level's skip cost. </summary>
        private IProtoBuf SkipUpgrade(Account account, int levelId)
        {
            var level = balancing.Value.GetItemVOById(levelId) as IUnitLevelItemXmlNodeVo;
            ProductionType type = level is ToolLevelItemXmlNodeVo ? ProductionType.TOOL : ProductionType.SOLDIER;
            Upgrade running;
            account.Upgrades.TryGetValue(type, out running);
            bool instant = running == null;
            var answer = new ResponseSkipMilitaryUpgradeNetwork { Type = new DataMilitaryProductionTypeNetwork { Value = type }, OldXmlLevelId = levelId };
            if (level == null || level.UpgradeUnitLevelId <= 0 || (instant ? !Levels(account, type).Contains(levelId) : running.Level != levelId))
            {
                answer.StatusCode = Status(StatusType.ERROR_UNDEFINED);
                return answer;
            }
            if (!Pay(account, Costs((ItemXmlNodeVO)level, CostTypeSkipUpgrade), 1) || (instant && !Pay(account, Costs((ItemXmlNodeVO)level, CostTypeUpgrade), 1)))
            {
                answer.StatusCode = Status(StatusType.INSUFFICIENT_AMOUNT);
                return answer;
            }
            account.Upgrades.Remove(type);
            answer.NewXmlLevelId = Raise(account, type, levelId, level.UpgradeUnitLevelId);
            answer.StatusCode = Status(StatusType.OK);
            answer.EntityUpdates = new List<DataEntityUpdateNetwork> { PlayerEntity(account, true), AreaEntity(account, true) };
            return answer;
        }

        private static List<int> Levels(Account account, ProductionType type)
        {
            return type == ProductionType.TOOL ? account.ToolLevels : account.SoldierLevels;
        }

        private static int Raise(Account account, ProductionType type, int oldLevel, int newLevel)
        {
            List<int> levels = Levels(account, type);
            levels[levels.IndexOf(oldLevel)] = newLevel;
            return newLevel;
        }

        // ---- heroes ----

        private IProtoBuf BuyHeroTools(Account account, RequestPremiumToolHeroPurchaseNetwork buy)
        {
            Hero hero = account.Heroes.FirstOrDefault(h => h.Id == buy.HeroId);
            ItemXmlNodeVO tool = balancing.Value.GetItemVOById(buy.ToolXmlId);
            var answer = new ResponsePremiumToolHeroPurchaseNetwork { ToolXmlId = buy.ToolXmlId, HeroId = buy.HeroId, Amount = buy.Amount };
            if (hero == null || !(tool is ToolItemXmlNodeVo) || buy.Amount <= 0)
            {
                answer.StatusCode = Status(StatusType.ERROR_UNDEFINED);
            }
            else if (!Pay(account, Costs(tool, CostTypeRecruit), buy.Amount))
            {
                answer.StatusCode = Status(StatusType.INSUFFICIENT_AMOUNT);
            }
            else
            {
                Add(hero.Items, buy.ToolXmlId, buy.Amount);
                answer.StatusCode = Status(StatusType.OK);
                answer.EntityUpdates = new List<DataEntityUpdateNetwork> { HeroEntity(account, hero, true), PlayerEntity(account, true), AreaEntity(account, true) };
            }
            return answer;
        }

        /// <summary> The request's amounts are what the hero shall carry of each unit; the rest stays in (or goes back to) the castle. </summary>
        private IProtoBuf MoveUnits(Account account, RequestChangeHeroUnitsNetwork change)
        {
            Hero hero = account.Heroes.FirstOrDefault(h => h.Id == change.HeroId);
            bool fits = hero != null && change.UnitIds.Count == change.Amounts.Count && change.Amounts.All(a => a >= 0)
                && change.UnitIds.Select((unit, i) => Amount(account.AreaItems, unit) + Amount(hero.Items, unit) >= change.Amounts[i]).All(x => x);
            if (!fits)
            {
                return new ResponseChangeHeroUnitsNetwork { StatusCode = Status(StatusType.ERROR_UNDEFINED) };
            }
            for (int i = 0; i < change.UnitIds.Count; i++)
            {
                int unit = change.UnitIds[i];
                int moved = change.Amounts[i] - Amount(hero.Items, unit);
                Add(hero.Items, unit, moved);
                Add(account.AreaItems, unit, -moved);
            }
            Log("hero " + hero.Id + " carries " + string.Join(", ", change.UnitIds.Select((u, i) => change.Amounts[i] + " of " + u)));
            return new ResponseChangeHeroUnitsNetwork
            {
                StatusCode = Status(StatusType.OK),
                EntityUpdates = new List<DataEntityUpdateNetwork> { HeroEntity(account, hero, true), AreaEntity(account, true) }
            };
        }

        /// <summary> One or more of the player's stored experience packages go to the hero. </summary>
        private IProtoBuf BuyHeroXp(Account account, RequestBuyHeroXpNetwork buy)
        {
            Hero hero = account.Heroes.FirstOrDefault(h => h.Id == buy.HeroId);
            var package = balancing.Value.GetItemVOById(buy.HeroXpXmlId) as GlobalStoragePackageXmlNodeVO;
            int steps = Math.Max(1, buy.HeroXpStepCount);
            if (hero == null || package == null || package.Reward == null || Amount(account.PlayerItems, buy.HeroXpXmlId) < steps)
            {
                return new ResponseBuyHeroXpNetwork { StatusCode = Status(StatusType.ERROR_UNDEFINED), HeroId = buy.HeroId };
            }
            Add(account.PlayerItems, buy.HeroXpXmlId, -steps);
            Add(hero.Items, package.Reward.XmlID, package.Reward.Amount * steps);
            return new ResponseBuyHeroXpNetwork
            {
                StatusCode = Status(StatusType.OK),
                HeroId = hero.Id,
                EntityUpdates = new List<DataEntityUpdateNetwork> { HeroEntity(account, hero, true), PlayerEntity(account, true) }
            };
        }

        private static int WoundHero(Account account, Hero hero)
        {
            int fallen = 0;
            foreach (var soldier in balancing.Value.GetItemVOs<SoldierItemXmlNodeVo>())
            {
                int amount = Amount(hero.Items, soldier.Id);
                WoundedSoldierItemXmlNodeVo wounded = balancing.Value.GetItemVOs<WoundedSoldierItemXmlNodeVo>().FirstOrDefault(w => w.LinkedSoldierID == soldier.Id);
                hero.Items[soldier.Id] = 0;
                if (wounded != null)
                {
                    Add(account.AreaItems, wounded.Id, amount);
                }
                fallen += amount;
            }
            return fallen;
        }

        /// <summary> An own hero's full view: the world map view with the tool tier settings. </summary>
        private DataIHeroNetwork HeroFullView(Account account, Hero hero)
        {
            DataWorldMapHeroNetwork view = HeroView(account, hero);
            List<bool> tiers;
            account.HeroToolTiers.TryGetValue(hero.Id, out tiers);
            return new DataIHeroNetwork
            {
                EntityId = view.EntityId,
                Type = view.Type,
                WorldMapObjectType = view.WorldMapObjectType,
                Position = view.Position,
                WorldMapObjectStatus = view.WorldMapObjectStatus,
                OwnerId = view.OwnerId,
                Name = view.Name,
                SkinId = view.SkinId,
                PlayerName = view.PlayerName,
                FactionId = view.FactionId,
                Level = view.Level,
                PlayerLevel = view.PlayerLevel,
                AllianceId = view.AllianceId,
                AllianceName = view.AllianceName,
                AttackToolSettings = tiers ?? new List<bool> { true, true, true },
                DefenseToolSettings = tiers ?? new List<bool> { true, true, true },
                HomeCastleId = account.AreaId
            };
        }

        private ResponseWorldMapUpdateHeroNetwork HeroUpdate(Account account, Hero hero)
        {
            return new ResponseWorldMapUpdateHeroNetwork { StatusCode = Status(StatusType.OK), Hero = HeroView(account, hero) };
        }

        // ---- movements and battles ----

        /// <summary>
        /// The hero walks the directions from his place: a move onto a battle joins it (support:
        /// the context's target is the battle), onto a castle or camp starts a battle when he
        /// arrives. A hero in a battle or on the way is refused.
        /// </summary>
        private IProtoBuf StartMove(Account account, RequestMovementStartNetwork start)
        {
            Hero hero = account.Heroes.FirstOrDefault(h => h.Id == start.HeroId);
            var answer = new ResponseMovementStartNetwork { HeroId = start.HeroId };
            bool support = start.Context != null && start.Context.IsSupport;
            HeroPlace from = hero != null ? PlaceOf(account, hero) : null;
            bool busy = from != null && (from.Status == HeroStatus.ON_WORLD_MAP_MOVING || from.Status == HeroStatus.ON_WORLD_MAP_BATTLE);
            if (hero == null || busy || start.Directions == null || (start.Directions.Count == 0 && !support) || start.Directions.Any(d => d < 0 || d > 5))
            {
                Log("movement of hero " + start.HeroId + " refused (" + (hero == null ? "no such hero" : busy ? "on the way or in a battle" : "no path") + ")");
                answer.StatusCode = Status(hero == null ? StatusType.INVALID_HERO : busy ? StatusType.INVALID_HERO_STATE : StatusType.INVALID_MOVEMENT);
                return answer;
            }
            var place = new IntVector2(from.X, from.Y);
            foreach (int direction in start.Directions)
            {
                place = PathfindingHelper.GetAdjacentCoordinate(place, (PathFindingDirection)direction);
            }
            account.Moves.Add(new Move
            {
                HeroId = hero.Id,
                X = place.x,
                Y = place.y,
                Arrives = DateTime.UtcNow.AddSeconds(SecondsPerTile * start.Directions.Count),
                Context = start.Context
            });
            ShowMovement(account, hero, from, place.x, place.y, start.Directions, SecondsPerTile * start.Directions.Count);
            from.Status = HeroStatus.ON_WORLD_MAP_MOVING;
            Log("hero " + hero.Id + " moves to " + place.x + ":" + place.y
                + (start.Context != null ? " against " + start.Context.TargetEntityType.Value + " " + start.Context.TargetId : string.Empty));
            answer.StatusCode = Status(StatusType.OK);
            answer.EntityUpdates = new List<DataEntityUpdateNetwork> { HeroEntity(account, hero, true) };
            return answer;
        }

        /// <summary>
        /// The hero arrived: on a battle he joins it, on the context's free outpost he holds it,
        /// against a target whose tile has a battle he joins it as an attack supporter, against
        /// another target he starts a battle, else he stands there (or is home again).
        /// </summary>
        private void Arrive(Account account, Move move)
        {
            Hero hero = account.Heroes.First(h => h.Id == move.HeroId);
            account.Moves.Remove(move);
            HeroPlace place = PlaceOf(account, hero);
            place.X = move.X;
            place.Y = move.Y;
            place.Status = move.X == account.AreaX && move.Y == account.AreaY ? HeroStatus.IN_HOME_CASTLE : HeroStatus.ON_WORLD_MAP;
            DataBattleContextNetwork context = move.Context;
            // A support walks onto its battle; an attack's battle stands on the target's tile.
            bool attack = context != null && context.TargetId > 0 && !context.IsSupport;
            DataHexPointNetwork on = (attack ? TargetPlace(context) : null) ?? Point(move.X, move.Y);
            Battle battle = battles.FirstOrDefault(b => b.X == on.X && b.Y == on.Y);
            if (ArriveOnMap(account, hero, move.X, move.Y, context != null ? context.TargetId : 0))
            {
                battle = null;
            }
            else if (battle != null && context != null && (context.IsSupport || attack))
            {
                bool attacking = battle.Attacker.OwnerId == account.PlayerId;
                (attacking ? battle.AttackSupporters : battle.DefenseSupporters).Add(hero.Id);
                place.Status = HeroStatus.ON_WORLD_MAP_BATTLE;
                Log("hero " + hero.Id + " supports the " + (attacking ? "attack" : "defence") + " of battle " + battle.Id);
            }
            else if (context != null && context.TargetId > 0 && battle == null)
            {
                // The battle stands on the target's tile (the path ends beside it).
                DataHexPointNetwork target = TargetPlace(context) ?? Point(move.X, move.Y);
                battle = new Battle
                {
                    Id = nextBattleId++,
                    X = target.X,
                    Y = target.Y,
                    Owner = account,
                    DefenderType = context.TargetEntityType.Value,
                    DefenderId = context.TargetId,
                    Destruction = context.Destruction,
                    Ends = DateTime.UtcNow.AddSeconds(PreparationSeconds)
                };
                place.Status = HeroStatus.ON_WORLD_MAP_BATTLE;
                battle.Attacker = HeroView(account, hero);
                battle.Attacker.Position = Point(battle.X, battle.Y);
                battles.Add(battle);
                Log("battle " + battle.Id + ": hero " + hero.Id + " attacks " + battle.DefenderType + " " + battle.DefenderId);
            }
            else
            {
                battle = null;
            }
            Push(account, DataMobileCommandType.WorldMapUpdateHero, HeroUpdate(account, hero));
            if (battle != null)
            {
                Push(account, DataMobileCommandType.WorldMapUpdateBattle, new ResponseWorldMapUpdateBattleNetwork { StatusCode = Status(StatusType.OK), Battle = BattleView(battle) });
            }
        }

        /// <summary> The tile of a castle, hero, camp or outpost the stand-in knows; null for others. </summary>
        private DataHexPointNetwork TargetPlace(DataBattleContextNetwork context)
        {
            if (context.TargetEntityType.Value == EntityType.AREA)
            {
                Account owner = accounts.FirstOrDefault(a => a.AreaId == context.TargetId);
                return owner != null ? Point(owner.AreaX, owner.AreaY) : null;
            }
            if (context.TargetEntityType.Value == EntityType.HERO)
            {
                Battle raid = battles.FirstOrDefault(b => b.Attacker.EntityId == context.TargetId && b.Attacker.OwnerId != b.Owner.PlayerId);
                return raid != null ? raid.Attacker.Position : null;
            }
            MapObject target = accounts.Where(a => a.MapObjects != null).SelectMany(a => a.MapObjects).FirstOrDefault(o => o.Id == context.TargetId && o.Type == context.TargetEntityType.Value);
            return target != null ? Point(target.X, target.Y) : null;
        }

        /// <summary>
        /// The battle is fought and leaves the map: the attacking side wins against a castle without defenders or a
        /// camp, loses against a castle that has some; each own hero of it comes home (a loser's
        /// soldiers wounded), and the player's winner gets the loot as bubbles on the battle's tile.
        /// </summary>
        private void Fight(Battle battle)
        {
            battles.Remove(battle);
            Account defender = battle.DefenderType == EntityType.AREA ? accounts.FirstOrDefault(a => a.AreaId == battle.DefenderId) : null;
            int defense = defender != null ? Strength(defender.AreaItems, false) : 0;
            Log("battle " + battle.Id + " is fought, defense " + defense);
            foreach (Account account in accounts.Where(a => Concerns(battle, a)))
            {
                Push(account, DataMobileCommandType.WorldMapObjectsRemoved, new ResponseWorldMapObjectsRemovedNetwork
                {
                    StatusCode = Status(StatusType.OK),
                    MapId = MainKingdomMapId,
                    EntityTokens = new List<DataEntityTokenNetwork> { Token(battle.Id, EntityType.BATTLE) }
                });
                bool attacking = battle.Attacker.OwnerId == account.PlayerId;
                bool won = attacking ? defense == 0 : defense > 0;
                foreach (Hero hero in account.Heroes.Where(h => Fights(battle, h.Id)))
                {
                    if (!won)
                    {
                        WoundHero(account, hero);
                    }
                    HeroPlace place = PlaceOf(account, hero);
                    place.X = account.AreaX;
                    place.Y = account.AreaY;
                    place.Status = HeroStatus.IN_HOME_CASTLE;
                    account.Moves.RemoveAll(m => m.HeroId == hero.Id);
                    Push(account, DataMobileCommandType.WorldMapUpdateHero, HeroUpdate(account, hero));
                    Push(account, DataMobileCommandType.EntityUpdate, EntityUpdate(new List<DataEntityUpdateNetwork> { HeroEntity(account, hero, true), AreaEntity(account, true) }));
                    if (won && attacking)
                    {
                        int loot = Math.Min(LootCapacity(hero.Items), 100);
                        Add(account.AreaItems, Wood, loot);
                        Add(account.AreaItems, Food, loot);
                        Push(account, DataMobileCommandType.LootBubbles, new ResponseLootBubblesNetwork
                        {
                            StatusCode = Status(StatusType.OK),
                            Loot = new List<DataIntegerTupleNetwork> { new DataIntegerTupleNetwork { Value1 = Wood, Value2 = loot }, new DataIntegerTupleNetwork { Value1 = Food, Value2 = loot } },
                            Position = Point(battle.X, battle.Y),
                            RewardedEntityId = hero.Id,
                            EntityUpdates = new List<DataEntityUpdateNetwork> { AreaEntity(account, true) }
                        });
                    }
                }
            }
        }

        /// <summary> The hero is the battle's attacker or one of its supporters. </summary>
        private static bool Fights(Battle battle, int heroId)
        {
            return battle.Attacker.EntityId == heroId || battle.AttackSupporters.Contains(heroId) || battle.DefenseSupporters.Contains(heroId);
        }

        private bool Concerns(Battle battle, Account account)
        {
            return battle.Owner == account || (battle.DefenderType == EntityType.AREA && battle.DefenderId == account.AreaId)
                || account.Heroes.Any(h => battle.AttackSupporters.Contains(h.Id) || battle.DefenseSupporters.Contains(h.Id));
        }

        private DataBattleNetwork BattleView(Battle battle)
        {
            Account defender = battle.DefenderType == EntityType.AREA ? accounts.FirstOrDefault(a => a.AreaId == battle.DefenderId) : null;
            MapObject npc = battle.DefenderType == EntityType.VILLAIN && battle.Owner.MapObjects != null ? battle.Owner.MapObjects.FirstOrDefault(o => o.Id == battle.DefenderId) : null;
            return new DataBattleNetwork
            {
                EntityId = battle.Id,
                Type = new DataEntityTypeNetwork { Value = EntityType.BATTLE },
                WorldMapObjectType = new DataWorldMapObjectTypeNetwork { Value = DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType.BATTLE },
                Position = Point(battle.X, battle.Y),
                TimeInSeconds = Math.Max(0, (int)(battle.Ends - DateTime.UtcNow).TotalSeconds),
                IsDestruction = battle.Destruction,
                MainAttacker = battle.Attacker,
                MainDefenderCastle = defender != null ? CastleView(defender) : null,
                MainDefenderNpc = npc != null ? NpcView(npc) : null,
                DefenderType = new DataEntityTypeNetwork { Value = battle.DefenderType },
                AttackSupporters = Supporters(battle.AttackSupporters),
                DefenseSupporters = Supporters(battle.DefenseSupporters),
                SupportAttackerCount = battle.AttackSupporters.Count,
                SupportDefenderCount = battle.DefenseSupporters.Count,
                SupportAttackerLimit = 3,
                SupportDefenderLimit = 3
            };
        }

        private List<DataWorldMapHeroNetwork> Supporters(List<int> heroIds)
        {
            return accounts.SelectMany(a => a.Heroes.Where(h => heroIds.Contains(h.Id)).Select(h => HeroView(a, h))).ToList();
        }

        /// <summary> A battle's sides with their strengths, as the battle dialogs show them. </summary>
        private ResponseBattleInfoNetwork BattleInfo(Battle battle)
        {
            Account defender = battle.DefenderType == EntityType.AREA ? accounts.FirstOrDefault(a => a.AreaId == battle.DefenderId) : null;
            Account attacker = accounts.FirstOrDefault(a => a.PlayerId == battle.Attacker.OwnerId);
            Hero attackingHero = attacker != null ? attacker.Heroes.FirstOrDefault(h => h.Id == battle.Attacker.EntityId) : null;
            ResponseBattleInfoNetwork info = BattleSides(battle.Attacker, attackingHero, defender, battle.DefenderType, battle.DefenderId);
            info.BattleId = battle.Id;
            info.AttSupporters = battle.AttackSupporters.Select(id => Participant(id)).ToList();
            info.DefSupporters = battle.DefenseSupporters.Select(id => Participant(id)).ToList();
            return info;
        }

        private IProtoBuf PreBattleInfo(Account account, RequestGetPreBattleInfoNetwork request)
        {
            Hero hero = account.Heroes.FirstOrDefault(h => h.Id == request.AttHeroId);
            if (hero == null)
            {
                return new ResponseBattleInfoNetwork { StatusCode = Status(StatusType.ERROR_UNDEFINED), BattleId = -1 };
            }
            Account defender = request.DefEntityType != null && request.DefEntityType.Value == EntityType.AREA ? accounts.FirstOrDefault(a => a.AreaId == request.DefEntityId) : null;
            ResponseBattleInfoNetwork info = BattleSides(HeroView(account, hero), hero, defender, request.DefEntityType != null ? request.DefEntityType.Value : EntityType.VILLAIN, request.DefEntityId);
            info.BattleId = -1;
            return info;
        }

        private ResponseBattleInfoNetwork BattleSides(DataWorldMapHeroNetwork attacker, Hero attackingHero, Account defender, EntityType defenderType, int defenderId)
        {
            var main = new DataIBattleParticipantViewNetwork
            {
                EntityId = attacker.EntityId,
                EntityType = new DataEntityTypeNetwork { Value = EntityType.HERO },
                PlayerId = attacker.OwnerId,
                Name = attacker.Name,
                PlayerName = attacker.PlayerName,
                AllianceName = attacker.AllianceName ?? string.Empty,
                Level = attacker.Level,
                PlayerLevel = attacker.PlayerLevel,
                AttackBattleStrength = attackingHero != null ? Strength(attackingHero.Items, true) : 100,
                DefenseBattleStrength = attackingHero != null ? Strength(attackingHero.Items, false) : 80,
                Loot = attackingHero != null ? LootCapacity(attackingHero.Items) : 0,
                AttackToolSettings = new List<bool> { true, true, true },
                DefenseToolSettings = new List<bool> { true, true, true }
            };
            var target = new DataIBattleParticipantViewNetwork
            {
                EntityId = defenderId,
                EntityType = new DataEntityTypeNetwork { Value = defenderType },
                PlayerId = defender != null ? defender.PlayerId : 0,
                Name = defender != null ? defender.Name ?? string.Empty : defenderType.ToString(),
                PlayerName = defender != null ? defender.Name ?? string.Empty : string.Empty,
                AllianceName = defender != null ? defender.Alliance.Name : string.Empty,
                Level = defender != null ? defender.Level : 1,
                PlayerLevel = defender != null ? defender.Level : 1,
                DefenseBattleStrength = defender != null ? Strength(defender.AreaItems, false) : 50,
                AttackToolSettings = new List<bool> { true, true, true },
                DefenseToolSettings = defender != null ? defender.CastleToolTiers : new List<bool> { true, true, true }
            };
            return new ResponseBattleInfoNetwork
            {
                StatusCode = Status(StatusType.OK),
                MainAttacker = main,
                MainDefender = target,
                GlobalBattleStrengthAttacker = main.AttackBattleStrength,
                GlobalBattleStrengthDefender = target.DefenseBattleStrength,
                MaxAttSupporters = 3,
                MaxDefSupporters = 3,
                BattlePreparationTimeForDestruction = PreparationSeconds * 2,
                BattlePreparationTimeWithoutDestruction = PreparationSeconds,
                AttInfFraction = 1,
                DefInfFraction = 1
            };
        }

        private DataIBattleParticipantViewNetwork Participant(int heroId)
        {
            Account owner = accounts.FirstOrDefault(a => a.Heroes.Any(h => h.Id == heroId));
            Hero hero = owner != null ? owner.Heroes.First(h => h.Id == heroId) : null;
            List<bool> tiers;
            return new DataIBattleParticipantViewNetwork
            {
                EntityId = heroId,
                EntityType = new DataEntityTypeNetwork { Value = EntityType.HERO },
                PlayerId = owner != null ? owner.PlayerId : 0,
                Name = hero != null ? hero.Name : string.Empty,
                PlayerName = owner != null ? owner.Name ?? string.Empty : string.Empty,
                AllianceName = owner != null ? owner.Alliance.Name : string.Empty,
                Level = 1,
                PlayerLevel = owner != null ? owner.Level : 1,
                AttackBattleStrength = hero != null ? Strength(hero.Items, true) : 0,
                DefenseBattleStrength = hero != null ? Strength(hero.Items, false) : 0,
                AttackToolSettings = owner != null && owner.HeroToolTiers.TryGetValue(heroId, out tiers) ? tiers : new List<bool> { true, true, true },
                DefenseToolSettings = new List<bool> { true, true, true }
            };
        }

        // ---- the shield ----

        /// <summary> An event package whose reward is protection time: its gems are taken and the shield runs that much longer. </summary>
        private IProtoBuf BuyShield(Account account, RequestBuyProtectionTimeNetwork buy)
        {
            var package = balancing.Value.GetItemVOs<EventPackageXmlNodeVO>().FirstOrDefault(p => p.Id == buy.PackageID);
            if (package == null || package.RewardXmlNodeVO == null || package.RewardXmlNodeVO.XmlID != ShieldProperty || buy.AreaID != account.AreaId)
            {
                return new ResponseAttackProtectionNetwork { StatusCode = Status(StatusType.ERROR_UNDEFINED), AreaId = buy.AreaID };
            }
            if (!Pay(account, new List<CostXmlNodeVO> { package.CostXmlNodeVO }, 1))
            {
                return new ResponseAttackProtectionNetwork { StatusCode = Status(StatusType.INSUFFICIENT_AMOUNT), AreaId = buy.AreaID };
            }
            DateTime from = account.ProtectionEnds > DateTime.UtcNow ? account.ProtectionEnds : DateTime.UtcNow;
            account.ProtectionEnds = from.AddSeconds(package.RewardXmlNodeVO.Amount);
            Log("player " + account.PlayerId + " shielded until " + account.ProtectionEnds.ToString("HH:mm:ss"));
            ResponseAttackProtectionNetwork answer = Protection(account);
            answer.EntityUpdates = new List<DataEntityUpdateNetwork> { PlayerEntity(account, true) };
            return answer;
        }

        private static ResponseAttackProtectionNetwork Protection(Account account)
        {
            return new ResponseAttackProtectionNetwork
            {
                StatusCode = Status(StatusType.OK),
                AreaId = account.AreaId,
                ProtectionType = new DataAttackProtectionTypeNetwork { Value = DataAttackProtectionTypeNetwork.DataAttackProtectionTypeType.SHIELD_PROTECTION },
                Duration = Math.Max(0, (int)Math.Ceiling((account.ProtectionEnds - DateTime.UtcNow).TotalSeconds)),
                EntityUpdates = new List<DataEntityUpdateNetwork>()
            };
        }

        // ---- the clock ----

        /// <summary> Each second: running orders and upgrades that are done, heroes who arrive, battles whose preparation is over. </summary>
        private void Tick()
        {
            lock (stateLock)
            {
                DateTime now = DateTime.UtcNow;
                foreach (Account account in accounts.Where(a => a.MilitaryStateMade))
                {
                    foreach (ProductionType type in account.Queues.Keys.ToList())
                    {
                        List<Order> queue = account.Queues[type];
                        if (queue.Count > 0 && queue[0].Ends <= now)
                        {
                            Finish(account, type, queue[0]);
                            RemoveOrders(queue, new List<Order> { queue[0] });
                            Push(account, DataMobileCommandType.MilitaryProductionUpdate, QueueAnswer(account, type, QueueChange.FINISH, AreaEntity(account, true)));
                        }
                    }
                    foreach (KeyValuePair<ProductionType, Upgrade> upgrade in account.Upgrades.Where(u => u.Value.Ends <= now).ToList())
                    {
                        account.Upgrades.Remove(upgrade.Key);
                        Push(account, DataMobileCommandType.FinishMilitaryUpgrade, new ResponseFinishMilitaryUpgradeNetwork
                        {
                            StatusCode = Status(StatusType.OK),
                            Type = new DataMilitaryProductionTypeNetwork { Value = upgrade.Key },
                            OldXmlLevelId = upgrade.Value.Level,
                            NewXmlLevelId = Raise(account, upgrade.Key, upgrade.Value.Level, upgrade.Value.NextLevel)
                        });
                    }
                    foreach (Move move in account.Moves.Where(m => m.Arrives <= now).ToList())
                    {
                        Arrive(account, move);
                    }
                }
                foreach (Battle battle in battles.Where(b => b.Ends <= now).ToList())
                {
                    Fight(battle);
                }
            }
        }

        /// <summary> A push to every connection of the account. </summary>
        private void Push(Account account, DataMobileCommandType command, IProtoBuf message)
        {
            foreach (Session session in sessions.Where(s => s.Account == account).ToList())
            {
                try
                {
                    Reply(session, (int)command, message);
                }
                catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
                {
                    // That connection is gone.
                }
            }
        }

        // ---- balancing ----

        private const string CostTypeRecruit = "recruiting";
        private const string CostTypeDoubling = "doubling";
        private const string CostTypeSkipRecruit = "skipRecruiting";
        private const string CostTypeUpgrade = "upgrading";
        private const string CostTypeSkipUpgrade = "skipUpgradeDuration";
        private const string CostTypePremiumUnlock = "premiumUnlock";
        private const string CostTypeReviveAll = "reviveAll";

        private static List<CostXmlNodeVO> Costs(ItemXmlNodeVO item, string costType)
        {
            List<CostXmlNodeVO> costs = item is IUnitItemXmlNodeVo ? ((IUnitItemXmlNodeVo)item).UnitCosts
                : item is IUnitLevelItemXmlNodeVo ? ((IUnitLevelItemXmlNodeVo)item).UnitCosts : null;
            return costs != null ? costs.Where(c => c.CostType == costType).ToList() : new List<CostXmlNodeVO>();
        }

        private static int UnitSeconds(ItemXmlNodeVO unit)
        {
            return unit is SoldierItemXmlNodeVo ? ((SoldierItemXmlNodeVo)unit).RecruitmentTime
                : unit is ToolItemXmlNodeVo ? ((ToolItemXmlNodeVo)unit).ProductionTime
                : unit is WoundedSoldierItemXmlNodeVo ? (int)((WoundedSoldierItemXmlNodeVo)unit).RecruitmentTime : 0;
        }

        private static int UpgradeSeconds(IUnitLevelItemXmlNodeVo level)
        {
            return level is ToolLevelItemXmlNodeVo ? ((ToolLevelItemXmlNodeVo)level).UpgradeDuration
                : level is com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels.SoldierLevelItemXmlNodeVo
                    ? ((com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels.SoldierLevelItemXmlNodeVo)level).UpgradeDuration : 0;
        }

        /// <summary> Takes the costs times the amount from the player (gems, coins) or the area (resources); false, taking nothing, when one falls short. </summary>
        private static bool Pay(Account account, List<CostXmlNodeVO> costs, int times)
        {
            foreach (CostXmlNodeVO cost in costs)
            {
                if (Amount(Wallet(account, cost.PropertyID), cost.PropertyID) < (long)cost.Amount * times)
                {
                    return false;
                }
            }
            foreach (CostXmlNodeVO cost in costs)
            {
                Add(Wallet(account, cost.PropertyID), cost.PropertyID, -cost.Amount * times);
            }
            return true;
        }

        private static void Refund(Account account, List<CostXmlNodeVO> costs, int times)
        {
            foreach (CostXmlNodeVO cost in costs)
            {
                Add(Wallet(account, cost.PropertyID), cost.PropertyID, cost.Amount * times);
            }
        }

        private static Dictionary<int, double> Wallet(Account account, int propertyId)
        {
            return propertyId == Gems || propertyId == Coins ? account.PlayerItems : account.AreaItems;
        }

        private static int Amount(Dictionary<int, double> items, int itemId)
        {
            double value;
            return items.TryGetValue(itemId, out value) ? (int)value : 0;
        }

        /// <summary> The units' attack or defence buffs of their first level, times their number. </summary>
        private static int Strength(Dictionary<int, double> items, bool attack)
        {
            int property = attack ? 101100005 : 101100043;
            int strength = 0;
            foreach (var level in balancing.Value.GetItemVOs<com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels.SoldierLevelItemXmlNodeVo>().Where(l => l.Level == 1))
            {
                BuffXmlNodeVO buff = level.UnitBuffs.FirstOrDefault(b => b.PropertyID == property);
                strength += buff != null ? (int)buff.Value * Amount(items, level.UnitId) : 0;
            }
            return strength;
        }

        private static int LootCapacity(Dictionary<int, double> items)
        {
            int loot = 0;
            foreach (var level in balancing.Value.GetItemVOs<com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels.SoldierLevelItemXmlNodeVo>().Where(l => l.Level == 1))
            {
                BuffXmlNodeVO buff = level.UnitBuffs.FirstOrDefault(b => b.PropertyID == 101100045);
                loot += buff != null ? (int)buff.Value * Amount(items, level.UnitId) : 0;
            }
            return loot;
        }
    }
}
