// Stand-in for the game server, the castle's part: the home area's building jobs (a building bought,
// moved, upgraded, demolished, repaired one by one or all at once, stored; the wall upgraded; a
// construction skipped with gems or minute skips; an expansion bought; the resource fields' taps),
// the taxes, the time missions (start, skip) and the hero cave (send a hero, collect). Each answer
// changes the player's state (GameServerStandIn.Player.cs) and carries the building, the values it
// changed and what the job cost. Costs, build times, skip items and cave levels come from the
// game's balancing data (src/Resources/ItemsXml.json); a construction, a mission and a hero's cave
// visit end on the stand-in's clock, which tells the client (ConstructionFinished,
// UpdateTimeMissions, HeroReturnedFromCave); a construction's end ends its alliance help request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.elroria.warlands.gameplay.balancing;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.herocave;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.shared.formulas;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Data.Quest;
using Gen.Com.Elroria.Warlands.Base.Entity.Api.View.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Quest.Mission;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Clicker;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission;
using Gen.Com.Elroria.Warlands.Base.Protocol.Reward;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Request.Area;
using Gen.Com.Elroria.Warlands.Protocol.Request.Cave;
using Gen.Com.Elroria.Warlands.Protocol.Request.Clicker;
using Gen.Com.Elroria.Warlands.Protocol.Request.Minuteskip;
using Gen.Com.Elroria.Warlands.Protocol.Request.Tax;
using Gen.Com.Elroria.Warlands.Protocol.Response.Tax;
using SilentOrbit.ProtocolBuffers;
using Code = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType;
using Construction = Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DataConstructionStatusType;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using MissionStatus = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DataMissionStatusType;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        // Balancing ids of the castle's values (ItemsXml.json).
        public const int BuildSpeed = 101100035;
        public const int SecondsPerPremium = 101100062;
        public const int FreeSkipSeconds = 101100064;
        public const int RepairCostFactor = 101100114;
        public const int RepairTimeFactor = 101100115;
        public const int DemolishDurationFactor = 101100036;
        public const int WoodClicksLeft = 101100038;
        public const int StoneClicksLeft = 101100039;
        public const int TaxesPerHour = 101100042;
        public const int TaxFillSeconds = 101100024;
        public const int CaveExplorationSeconds = 101100203;
        public const int HeroCaveLevelMask = 100100050;
        public const int TowerXmlId = 102200060;
        public const int MinuteSkip5 = 135100005;

        /// <summary> The clicker level item that a resource field's taps name, and the resource and its daily clicks. </summary>
        private static readonly Dictionary<int, int[]> clickerResources = new Dictionary<int, int[]>
        {
            { 109100000, new[] { Wood, WoodClicksLeft } },
            { 109100001, new[] { Stone, StoneClicksLeft } }
        };


        private Timer castleClock;

        private partial class Account
        {
            /// <summary> When each running construction (build, upgrade, repair, demolish) of the home area ends, by building id. </summary>
            public Dictionary<int, DateTime> ConstructionEnds = new Dictionary<int, DateTime>();
            /// <summary> When each started time mission ends, by mission id. </summary>
            public Dictionary<int, DateTime> MissionEnds = new Dictionary<int, DateTime>();
            public int HeroInCave = -1;
            public DateTime CaveReturn;
            public bool CaveReturned;
            public int CaveVisits;
            public int CaveLevel;
            public DateTime LastTaxCollection = DateTime.UtcNow;
        }

        partial void AddCastleHandlers()
        {
            castleClock = new Timer(_ => CastleClockTick(), null, 1000, 1000);
            handlers[(int)DataMobileCommandType.BuyBuilding] = (session, request) => CastleJob<RequestBuyBuildingNetwork>(session, request, BuyBuilding);
            handlers[(int)DataMobileCommandType.MoveBuilding] = (session, request) => CastleJob<RequestMoveBuildingNetwork>(session, request, MoveBuilding);
            handlers[(int)DataMobileCommandType.UpgradeBuilding] = (session, request) => CastleJob<RequestUpgradeBuildingNetwork>(session, request,
                (account, r) => UpgradeBuilding(account, r.BuildingId, r.DirectSkip, b => new ResponseUpgradeBuildingNetwork { Building = b }));
            handlers[(int)DataMobileCommandType.UpgradeWall] = (session, request) => CastleJob<RequestUpgradeWallNetwork>(session, request,
                (account, r) => UpgradeBuilding(account, r.BuildingId, r.DirectSkip, b => new ResponseUpgradeWallNetwork { Building = b }));
            handlers[(int)DataMobileCommandType.DemolishBuilding] = (session, request) => CastleJob<RequestDemolishBuildingNetwork>(session, request, DemolishBuilding);
            handlers[(int)DataMobileCommandType.RepairBuilding] = (session, request) => CastleJob<RequestRepairBuildingNetwork>(session, request, RepairBuilding);
            handlers[(int)DataMobileCommandType.RepairAllBuildings] = (session, request) => CastleJob<RequestRepairAllBuildingsNetwork>(session, request, RepairAllBuildings);
            handlers[(int)DataMobileCommandType.ConstructionSkip] = (session, request) => CastleJob<RequestConstructionSkipNetwork>(session, request, (account, r) => SkipConstruction(account));
            handlers[(int)DataMobileCommandType.MinuteSkipConstruction] = (session, request) => CastleJob<RequestMinuteSkipConstructionNetwork>(session, request, MinuteSkipConstruction);
            handlers[(int)DataMobileCommandType.BuyExpansion] = (session, request) => CastleJob<RequestBuyExpansionNetwork>(session, request, BuyExpansion);
            handlers[(int)DataMobileCommandType.MoveToLocalInventory] = (session, request) => CastleJob<RequestMoveToLocalInventoryNetwork>(session, request, StoreBuilding);
            handlers[(int)DataMobileCommandType.ResourceClicker] = (session, request) => CastleJob<RequestResourceClickerNetwork>(session, request, ClickResource);
            handlers[(int)DataMobileCommandType.CollectTaxes] = (session, request) => CastleJob<RequestCollectTaxesNetwork>(session, request, (account, r) => CollectTaxes(account));
            handlers[(int)DataMobileCommandType.StartTimeMission] = (session, request) => MissionJob(session, RequestStartTimeMissionNetwork.Deserialize(request.Payload).MissionId, MissionStatus.ACCEPTABLE);
            handlers[(int)DataMobileCommandType.SkipSingleTimeMission] = (session, request) => MissionJob(session, RequestSkipSingleTimeMissionNetwork.Deserialize(request.Payload).MissionId, MissionStatus.IN_PROGRESS);
            handlers[(int)DataMobileCommandType.SendHeroToCave] = (session, request) => CastleJob<RequestSendHeroToCaveNetwork>(session, request, SendHeroToCave);
            handlers[(int)DataMobileCommandType.CollectHeroCaveRewards] = (session, request) => CastleJob<RequestCollectHeroCaveRewardsNetwork>(session, request, CollectHeroCaveRewards);
        }

        /// <summary>
        /// One job of the logged-in player, on the state: the job gives its reply (status OK; the own
        /// area's id and the player's, the area's and the heroes' values as the job left them, unless
        /// the job set them), or a status code, which is answered with the command's reply class and
        /// that status, the state unchanged.
        /// </summary>
        private void CastleJob<T>(Session session, Core.Net.BinaryServerCommand request, Func<Account, T, object> job) where T : IProtoBuf, new()
        {
            var message = (T)new T().ToObject(request.Payload);
            DataMobileCommandType command = (DataMobileCommandType)request.CommandID;
            Account account = session.Account;
            object reply;
            lock (stateLock)
            {
                reply = account != null ? job(account, message) : Code.ERROR_ACCESS_DENIED;
                if (reply is Code)
                {
                    Log("castle: " + command + " refused: " + reply);
                    Code code = (Code)reply;
                    reply = Activator.CreateInstance(FindResponseType(command.ToString()));
                    Fill(reply, "StatusCode", Status(code));
                }
                else
                {
                    Fill(reply, "EntityUpdates", Values(account));
                }
                Fill(reply, "StatusCode", Status(Code.OK));
                Fill(reply, "AreaId", account != null ? account.AreaId : 0);
            }
            Reply(session, request.CommandID, (IProtoBuf)reply);
        }

        /// <summary> Sets the reply's property of that name, when it has one that is still unset. </summary>
        private static void Fill(object reply, string property, object value)
        {
            var info = reply.GetType().GetProperty(property);
            object current = info != null ? info.GetValue(reply) : null;
            if (info != null && (current == null || Equals(current, 0) || (current is System.Collections.IList && ((System.Collections.IList)current).Count == 0)))
            {
                info.SetValue(reply, value);
            }
        }

        /// <summary> The player's, the home area's and the heroes' values, as the replies carry them. </summary>
        private static List<DataEntityUpdateNetwork> Values(Account account)
        {
            var values = new List<DataEntityUpdateNetwork> { PlayerEntity(account, true), AreaEntity(account, true) };
            values.AddRange(account.Heroes.Select(hero => HeroEntity(account, hero, true)));
            return values;
        }

        private static BuildingItemXmlNodeVo Node(int xmlId)
        {
            return balancing.Value.GetItemVO<BuildingItemXmlNodeVo>(xmlId);
        }

        private static double BalancingValue(int propertyId)
        {
            var property = balancing.Value.GetPropertyItemVOById(propertyId);
            return property != null ? property.DefaultValue : 0;
        }

        /// <summary> The player's gems and coins, the area's other values. </summary>
        private static Dictionary<int, double> Holder(Account account, int itemId)
        {
            return itemId == Gems || itemId == Coins ? account.PlayerItems : account.AreaItems;
        }

        private static double Held(Account account, int itemId)
        {
            double value;
            Holder(account, itemId).TryGetValue(itemId, out value);
            return value;
        }

        /// <summary> Takes the amounts (by item id) when all are held; false, taking none, when one is short. </summary>
        private static bool Pay(Account account, Dictionary<int, double> costs)
        {
            if (costs.Any(cost => Held(account, cost.Key) < cost.Value))
            {
                return false;
            }
            foreach (KeyValuePair<int, double> cost in costs)
            {
                Holder(account, cost.Key)[cost.Key] = Held(account, cost.Key) - cost.Value;
            }
            return true;
        }

        /// <summary> A building's construction costs, times the factor. </summary>
        private static Dictionary<int, double> Costs(List<BuildingCostXmlNodeVO> costs, double factor = 1)
        {
            var sum = new Dictionary<int, double>();
            foreach (BuildingCostXmlNodeVO cost in costs.Where(c => c.CostType == null || c.CostType == "construct"))
            {
                double amount;
                sum.TryGetValue(cost.PropertyID, out amount);
                sum[cost.PropertyID] = amount + Math.Floor(cost.Amount * factor);
            }
            return sum;
        }

        /// <summary> Seconds that a construction of the catalogue's duration takes (at the catalogue's build speed). </summary>
        private static int Seconds(double duration)
        {
            return (int)(duration / BalancingValue(BuildSpeed));
        }

        /// <summary> The gems that skip so many seconds of a construction (the game's formula, with the area's free seconds). </summary>
        private static int SkipGems(Account account, double seconds)
        {
            return XmlFormulaImpl.buildingsHcSkipCost(seconds, BalancingValue(SecondsPerPremium), Held(account, FreeSkipSeconds));
        }

        private static DataIBuildingViewNetwork FindBuilding(Account account, int id)
        {
            return account.Buildings.FirstOrDefault(b => b.Id == id);
        }

        /// <summary> Starts the building's construction of that kind for so many seconds; none, or no time, leaves it ready. </summary>
        private void StartConstruction(Account account, DataIBuildingViewNetwork building, Construction kind, int seconds)
        {
            if (seconds <= 0)
            {
                FinishConstruction(account, building, kind);
                return;
            }
            building.BuildingState = new DataConstructionStatusNetwork { Value = kind };
            building.TotalConstructionDuration = seconds;
            building.ConstructionCompletionInSec = seconds;
            account.ConstructionEnds[building.Id] = DateTime.UtcNow.AddSeconds(seconds);
        }

        /// <summary>
        /// Ends the construction: a demolished building leaves the area, any other is ready (and
        /// repaired); the alliance's help request for it ends with it (RemoveAllianceHelp to the members).
        /// </summary>
        private void FinishConstruction(Account account, DataIBuildingViewNetwork building, Construction kind)
        {
            account.ConstructionEnds.Remove(building.Id);
            DataAllianceHelpViewNetwork help = account.Alliance != null ? account.Alliance.Helps.FirstOrDefault(h => h.MemberId == account.PlayerId && h.AreaId == account.AreaId && h.XmlId == building.XmlId) : null;
            if (help != null)
            {
                account.Alliance.Helps.Remove(help);
                ToMembers(account.Alliance, null, (int)DataMobileCommandType.RemoveAllianceHelp, new ResponseRemoveAllianceHelpNetwork { StatusCode = Status(Code.OK), HelpId = help.HelpId });
            }
            building.ConstructionCompletionInSec = 0;
            building.BuildingState = new DataConstructionStatusNetwork { Value = kind == Construction.DEMOLISH_IN_PROGRESS ? Construction.DEMOLISHED : Construction.READY };
            if (kind == Construction.REPAIR_IN_PROGRESS)
            {
                building.IsDamaged = false;
            }
            if (kind == Construction.DEMOLISH_IN_PROGRESS)
            {
                account.Buildings.Remove(building);
            }
        }

        /// <summary> The seconds left of the building's running construction (0 when none runs). </summary>
        private static int SecondsLeft(Account account, DataIBuildingViewNetwork building)
        {
            DateTime end;
            return account.ConstructionEnds.TryGetValue(building.Id, out end) ? Math.Max(0, (int)Math.Ceiling((end - DateTime.UtcNow).TotalSeconds)) : 0;
        }

        /// <summary> The building of the area whose construction runs (the one the skips take). </summary>
        private static DataIBuildingViewNetwork RunningConstruction(Account account)
        {
            return account.Buildings.FirstOrDefault(b => account.ConstructionEnds.ContainsKey(b.Id));
        }

        private object BuyBuilding(Account account, RequestBuyBuildingNetwork request)
        {
            BuildingItemXmlNodeVo node = Node(request.XmlId);
            if (node == null)
            {
                return Code.CFG_BUILDING_NOT_EXISTING;
            }
            if (!Pay(account, Costs(node.Costs)))
            {
                return Code.INSUFFICIENT_AMOUNT;
            }
            var building = new DataIBuildingViewNetwork { Id = account.NextBuildingId++, XmlId = node.Id, X = request.ToXPos, Y = request.ToYPos };
            account.Buildings.Add(building);
            StartConstruction(account, building, Construction.BUILD_IN_PROGRESS, Seconds(node.BuildDuration));
            Log("castle: bought building " + building.Id + " (" + node.Name + ") at " + building.X + "/" + building.Y + ", ready in " + building.ConstructionCompletionInSec + " s");
            return new ResponseBuyBuildingNetwork { Building = building };
        }

        private object MoveBuilding(Account account, RequestMoveBuildingNetwork request)
        {
            DataIBuildingViewNetwork building = FindBuilding(account, request.BuildingId);
            if (building == null)
            {
                return Code.BUILDING_ID_NOT_IN_AREA;
            }
            building.X = request.ToXPos;
            building.Y = request.ToYPos;
            building.ConstructionCompletionInSec = SecondsLeft(account, building);
            Log("castle: moved building " + building.Id + " to " + building.X + "/" + building.Y);
            return new ResponseMoveBuildingNetwork { Building = building };
        }

        /// <summary> The building (or the wall) becomes its next level, paid; at once for the gems of its build time with the direct skip. </summary>
        private object UpgradeBuilding(Account account, int buildingId, bool directSkip, Func<DataIBuildingViewNetwork, IProtoBuf> reply)
        {
            DataIBuildingViewNetwork building = FindBuilding(account, buildingId);
            BuildingItemXmlNodeVo next = building != null ? Node(Node(building.XmlId).UpgradeBuildingID) : null;
            if (building == null || next == null || RunningConstruction(account) != null)
            {
                return building == null ? Code.BUILDING_ID_NOT_IN_AREA : next == null ? Code.NO_CFG_UPGRADE_BUILDING : Code.CONSTRUCTION_ERROR;
            }
            int seconds = Seconds(next.BuildDuration);
            Dictionary<int, double> costs = Costs(next.Costs);
            if (directSkip)
            {
                double gems;
                costs.TryGetValue(Gems, out gems);
                costs[Gems] = gems + SkipGems(account, seconds);
            }
            if (!Pay(account, costs))
            {
                return Code.INSUFFICIENT_AMOUNT;
            }
            building.XmlId = next.Id;
            StartConstruction(account, building, Construction.UPGRADE_IN_PROGRESS, directSkip ? 0 : seconds);
            Log("castle: upgraded building " + building.Id + " to " + next.Name + " level " + next.Level + (directSkip ? " at once" : ", ready in " + seconds + " s"));
            return reply(building);
        }

        private object DemolishBuilding(Account account, RequestDemolishBuildingNetwork request)
        {
            DataIBuildingViewNetwork building = FindBuilding(account, request.BuildingId);
            if (building == null || !Node(building.XmlId).Demolishable)
            {
                return Code.BUILDING_ID_NOT_IN_AREA;
            }
            StartConstruction(account, building, Construction.DEMOLISH_IN_PROGRESS, Seconds(Node(building.XmlId).BuildDuration * BalancingValue(DemolishDurationFactor)));
            Log("castle: demolishing building " + building.Id + ", gone in " + building.ConstructionCompletionInSec + " s");
            return new ResponseDemolishBuildingNetwork { Building = building };
        }

        /// <summary> Repair time and cost: the building's, times the repair factors. </summary>
        private object RepairBuilding(Account account, RequestRepairBuildingNetwork request)
        {
            DataIBuildingViewNetwork building = FindBuilding(account, request.BuildingId);
            if (building == null || !building.IsDamaged)
            {
                return Code.BUILDING_ID_NOT_IN_AREA;
            }
            BuildingItemXmlNodeVo node = Node(building.XmlId);
            if (!Pay(account, Costs(node.Costs, BalancingValue(RepairCostFactor))))
            {
                return Code.INSUFFICIENT_AMOUNT;
            }
            StartConstruction(account, building, Construction.REPAIR_IN_PROGRESS, Seconds(node.BuildDuration * BalancingValue(RepairTimeFactor)));
            Log("castle: repairing building " + building.Id + ", ready in " + building.ConstructionCompletionInSec + " s");
            return new ResponseRepairBuildingNetwork { Building = building };
        }

        /// <summary> Every damaged building is repaired at once, for the gems of their repair times. </summary>
        private object RepairAllBuildings(Account account, RequestRepairAllBuildingsNetwork request)
        {
            List<DataIBuildingViewNetwork> damaged = account.Buildings.Where(b => b.IsDamaged).ToList();
            int seconds = damaged.Sum(b => Seconds(Node(b.XmlId).BuildDuration * BalancingValue(RepairTimeFactor)));
            if (damaged.Count == 0 || !Pay(account, new Dictionary<int, double> { { Gems, SkipGems(account, seconds) } }))
            {
                return damaged.Count == 0 ? Code.INVALID_BUILDING : Code.INSUFFICIENT_AMOUNT;
            }
            damaged.ForEach(b => FinishConstruction(account, b, Construction.REPAIR_IN_PROGRESS));
            Log("castle: repaired " + damaged.Count + " buildings");
            return new ResponseRepairAllBuildingsNetwork { Buildings = damaged };
        }

        /// <summary> The running construction ends now, for the gems of its seconds left. </summary>
        private object SkipConstruction(Account account)
        {
            DataIBuildingViewNetwork building = RunningConstruction(account);
            if (building == null)
            {
                return Code.CONSTRUCTION_ERROR;
            }
            int gems = SkipGems(account, SecondsLeft(account, building));
            if (!Pay(account, new Dictionary<int, double> { { Gems, gems } }))
            {
                return Code.INSUFFICIENT_AMOUNT;
            }
            FinishConstruction(account, building, building.BuildingState.Value);
            Log("castle: skipped the construction of building " + building.Id + " for " + gems + " gems");
            return new ResponseConstructionSkipNetwork { Building = building };
        }

        /// <summary> The running construction is shortened by the skip item's time for each one used. </summary>
        private object MinuteSkipConstruction(Account account, RequestMinuteSkipConstructionNetwork request)
        {
            DataIBuildingViewNetwork building = RunningConstruction(account);
            MinuteSkipXmlNodeVO skip = balancing.Value.GetItemVO<MinuteSkipXmlNodeVO>(request.MinuteSkipId);
            double held;
            account.PlayerItems.TryGetValue(request.MinuteSkipId, out held);
            if (building == null || skip == null || request.Amount <= 0 || held < request.Amount)
            {
                return building == null ? Code.CONSTRUCTION_ERROR : Code.NOT_IN_INVENTORY;
            }
            account.PlayerItems[request.MinuteSkipId] = held - request.Amount;
            account.ConstructionEnds[building.Id] = account.ConstructionEnds[building.Id].AddSeconds(-skip.SkipTime * request.Amount);
            building.ConstructionCompletionInSec = SecondsLeft(account, building);
            if (building.ConstructionCompletionInSec == 0)
            {
                FinishConstruction(account, building, building.BuildingState.Value);
            }
            Log("castle: " + request.Amount + " x " + skip.Name + " on building " + building.Id + ", " + building.ConstructionCompletionInSec + " s left");
            return new ResponseMinuteSkipConstructionNetwork { BuildingView = building };
        }

        /// <summary>
        /// The ground piece of the request opens its half sector, paid as the catalogue's expansion
        /// that holds it (premium or not, as asked); a new tower joins the wall.
        /// </summary>
        private object BuyExpansion(Account account, RequestBuyExpansionNetwork request)
        {
            ExpansionItemXmlNodeVo item = balancing.Value.GetItemVOs<ExpansionItemXmlNodeVo>()
                .FirstOrDefault(e => e.BuildingID.Contains(request.XmlId) && e.IsPremium == request.BuyWithPremium);
            if (item == null || account.Buildings.Any(b => b.XmlId == request.XmlId && b.X == request.ToXPos && b.Y == request.ToYPos))
            {
                return item == null ? Code.INVALID_EXPANSION_ID : Code.INVALID_EXPANSION_POSITION;
            }
            if (!Pay(account, Costs(item.Costs)))
            {
                return Code.INSUFFICIENT_AMOUNT;
            }
            var ground = new DataIBuildingViewNetwork { Id = account.NextBuildingId++, XmlId = request.XmlId, X = request.ToXPos, Y = request.ToYPos };
            var tower = new DataIBuildingViewNetwork { Id = account.NextBuildingId++, XmlId = TowerXmlId, X = GridOrigin, Y = GridOrigin };
            account.Buildings.Add(ground);
            account.Buildings.Add(tower);
            Log("castle: expansion " + ground.Id + " at " + ground.X + "/" + ground.Y + " with tower " + tower.Id);
            return new ResponseBuyExpansionNetwork { Expansion = ground, Tower = tower };
        }

        /// <summary> The building leaves the area for the player's inventory (one more of its item). </summary>
        private object StoreBuilding(Account account, RequestMoveToLocalInventoryNetwork request)
        {
            DataIBuildingViewNetwork building = FindBuilding(account, request.BuildingId);
            if (building == null || account.ConstructionEnds.ContainsKey(building.Id))
            {
                return Code.BUILDING_ID_NOT_IN_AREA;
            }
            account.Buildings.Remove(building);
            Add(account.PlayerItems, building.XmlId, 1);
            Log("castle: stored building " + building.Id + " (" + building.XmlId + ")");
            return new ResponseMoveToLocalInventoryNetwork { BuildingId = building.Id };
        }

        /// <summary> A resource field's taps: the area gains one of its resource a tap, within the day's clicks left. </summary>
        private object ClickResource(Account account, RequestResourceClickerNetwork request)
        {
            int[] resource;
            if (!clickerResources.TryGetValue(request.ResourceXmlId, out resource) || request.Amount <= 0)
            {
                return Code.INVALID_VALUE;
            }
            int amount = (int)Math.Min(request.Amount, Held(account, resource[1]));
            Add(account.AreaItems, resource[0], amount);
            Add(account.AreaItems, resource[1], -amount);
            Log("castle: " + request.Amount + " taps on the field of " + resource[0] + ", " + amount + " gained");
            return new ResponseResourceClickerNetwork();
        }

        /// <summary>
        /// The taxes since the last collection: the area's taxes an hour for the time passed, at most
        /// for the treasury's fill time; the treasury must stand and be ready.
        /// </summary>
        private object CollectTaxes(Account account)
        {
            DataIBuildingViewNetwork treasury = account.Buildings.FirstOrDefault(b => Node(b.XmlId).Name == "treasury" && !account.ConstructionEnds.ContainsKey(b.Id));
            BuffXmlNodeVO fill;
            if (treasury == null || !Node(treasury.XmlId).TryGetBuffById(TaxFillSeconds, out fill))
            {
                return Code.INVALID_BUILDING;
            }
            DateTime now = DateTime.UtcNow;
            double seconds = Math.Min((now - account.LastTaxCollection).TotalSeconds, fill.Value);
            int coins = (int)Math.Round(seconds / 3600 * Held(account, TaxesPerHour));
            account.LastTaxCollection = now;
            Add(account.PlayerItems, Coins, coins);
            Log("castle: collected " + coins + " coins of taxes");
            return new ResponseCollectTaxesNetwork { CollectedCoins = coins, TaxCollectionTimeDelta = (int)fill.Value };
        }

        /// <summary>
        /// A time mission is started (one to start) or skipped (one in progress, it becomes
        /// collectable); the missions update that follows tells the outcome (no reply of its own).
        /// </summary>
        private void MissionJob(Session session, int missionId, MissionStatus from)
        {
            lock (stateLock)
            {
                Account account = session.Account;
                DataITimeMissionViewNetwork mission = account != null ? account.TimeMissions.FirstOrDefault(m => m.MissionId == missionId) : null;
                if (mission == null || mission.Status.Value != from)
                {
                    Log("castle: mission " + missionId + " is not " + from);
                    return;
                }
                if (from == MissionStatus.ACCEPTABLE)
                {
                    mission.Status = new DataMissionStatusNetwork { Value = MissionStatus.IN_PROGRESS };
                    mission.RemainingTime = mission.Duration;
                    account.MissionEnds[missionId] = DateTime.UtcNow.AddSeconds(mission.Duration);
                }
                else
                {
                    EndMission(account, mission);
                }
                Log("castle: mission " + missionId + " " + mission.Status.Value);
                SendMissions(session, account);
            }
        }

        private static void EndMission(Account account, DataITimeMissionViewNetwork mission)
        {
            account.MissionEnds.Remove(mission.MissionId);
            mission.Status = new DataMissionStatusNetwork { Value = MissionStatus.COLLECTABLE };
            mission.RemainingTime = 0;
        }

        private void SendMissions(Session session, Account account)
        {
            foreach (DataITimeMissionViewNetwork running in account.TimeMissions.Where(m => account.MissionEnds.ContainsKey(m.MissionId)))
            {
                running.RemainingTime = Math.Max(0, (int)(account.MissionEnds[running.MissionId] - DateTime.UtcNow).TotalSeconds);
            }
            Reply(session, (int)DataMobileCommandType.UpdateTimeMissions, new ResponseUpdateTimeMissionsNetwork
            {
                StatusCode = Status(Code.OK),
                TimeMissions = account.TimeMissions,
                TimeMissionCountdown = 3600
            });
        }

        /// <summary> The hero (one of the player's, none in the cave) explores the cave for the catalogue's time. </summary>
        private object SendHeroToCave(Account account, RequestSendHeroToCaveNetwork request)
        {
            if (account.Heroes.All(h => h.Id != request.HeroId) || account.HeroInCave != -1)
            {
                return account.HeroInCave != -1 ? Code.INVALID_HERO_STATE : Code.INVALID_HERO;
            }
            int seconds = (int)BalancingValue(CaveExplorationSeconds);
            account.HeroInCave = request.HeroId;
            account.CaveReturn = DateTime.UtcNow.AddSeconds(seconds);
            account.CaveReturned = false;
            Log("castle: hero " + request.HeroId + " explores the cave for " + seconds + " s");
            return new ResponseSendHeroToCaveNetwork { HeroId = request.HeroId, RemainingTime = seconds };
        }

        /// <summary>
        /// The returned hero's rewards, as the cave's level gives them (its reward factors as
        /// amounts: wood and stone to the area, coins to the player, experience to the hero); the
        /// visit counts, and enough visits raise the cave's level.
        /// </summary>
        private object CollectHeroCaveRewards(Account account, RequestCollectHeroCaveRewardsNetwork request)
        {
            Hero hero = account.Heroes.FirstOrDefault(h => h.Id == request.HeroId);
            List<HeroCaveLevelXmlNodeVo> levels = balancing.Value.GetItemsByIdMask<HeroCaveLevelXmlNodeVo>(HeroCaveLevelMask);
            if (hero == null || account.HeroInCave != hero.Id || !account.CaveReturned || account.CaveLevel >= levels.Count)
            {
                return Code.INVALID_HERO_STATE;
            }
            HeroCaveLevelXmlNodeVo level = levels[account.CaveLevel];
            var rewards = new List<DataIRewardViewNetwork>();
            foreach (var reward in new[] { new { Id = Wood, Amount = level.Cave_maxRewardFactor_wood, To = account.AreaItems }, new { Id = Stone, Amount = level.Cave_maxRewardFactor_stone, To = account.AreaItems },
                new { Id = Coins, Amount = level.Cave_maxRewardFactor_coins, To = account.PlayerItems }, new { Id = HeroXp, Amount = level.Cave_maxRewardFactor_heroXP, To = hero.Items } }.Where(r => r.Amount > 0))
            {
                Add(reward.To, reward.Id, (int)reward.Amount);
                rewards.Add(new DataIRewardViewNetwork { TypeId = reward.Id, Amount = (int)reward.Amount });
            }
            account.HeroInCave = -1;
            account.CaveVisits++;
            if (account.CaveVisits >= level.RequiredUses && account.CaveLevel < levels.Count - 1)
            {
                account.CaveLevel++;
            }
            Log("castle: hero " + hero.Id + " brought " + rewards.Count + " rewards from the cave (visit " + account.CaveVisits + ", level " + account.CaveLevel + ")");
            return new ResponseCollectHeroCaveRewardsNetwork { HeroId = hero.Id, HeroCaveVisitCount = account.CaveVisits, HeroCaveLevel = account.CaveLevel, RewardViews = rewards };
        }

        /// <summary>
        /// Each second: what ended of each logged-in player's constructions, missions and cave visit
        /// is told to the client (ConstructionFinished, the missions update, HeroReturnedFromCave).
        /// </summary>
        private void CastleClockTick()
        {
            lock (stateLock)
            {
                DateTime now = DateTime.UtcNow;
                foreach (Session session in sessions.Where(s => s.Account != null).ToList())
                {
                    Account account = session.Account;
                    try
                    {
                        foreach (DataIBuildingViewNetwork building in account.Buildings.Where(b => account.ConstructionEnds.ContainsKey(b.Id) && account.ConstructionEnds[b.Id] <= now).ToList())
                        {
                            FinishConstruction(account, building, building.BuildingState.Value);
                            Log("castle: construction of building " + building.Id + " finished");
                            Reply(session, (int)DataMobileCommandType.ConstructionFinished, new ResponseConstructionFinishedNetwork
                            {
                                StatusCode = Status(Code.OK),
                                AreaId = account.AreaId,
                                Building = building
                            });
                        }
                        List<DataITimeMissionViewNetwork> ended = account.TimeMissions.Where(m => account.MissionEnds.ContainsKey(m.MissionId) && account.MissionEnds[m.MissionId] <= now).ToList();
                        ended.ForEach(mission => EndMission(account, mission));
                        if (ended.Count > 0)
                        {
                            SendMissions(session, account);
                        }
                        if (account.HeroInCave != -1 && !account.CaveReturned && account.CaveReturn <= now)
                        {
                            account.CaveReturned = true;
                            Log("castle: hero " + account.HeroInCave + " returned from the cave");
                            Reply(session, (int)DataMobileCommandType.HeroReturnedFromCave, new ResponseHeroReturnedFromCaveNetwork { StatusCode = Status(Code.OK), HeroId = account.HeroInCave });
                        }
                    }
                    catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
                    {
                        // That connection is gone; its player's state waits for the next login.
                    }
                }
            }
        }

        /// <summary> What a new player's castle holds beside its buildings: the area's values that the castle's jobs read. </summary>
        private static void CreateCastleState(Account account)
        {
            account.AreaItems[FreeSkipSeconds] = 30;
            account.AreaItems[TaxesPerHour] = 120;
            // The treasury has been filling for an hour.
            account.LastTaxCollection = DateTime.UtcNow.AddHours(-1);
            account.AreaItems[WoodClicksLeft] = BalancingValue(WoodClicksLeft);
            account.AreaItems[StoneClicksLeft] = BalancingValue(StoneClicksLeft);
            account.PlayerItems[MinuteSkip5] = 2;
        }
    }
}
