// Stand-in for the game server, its progress part: quests (collect, client-controlled quests), the
// daily login bonus, the daily activities, the private offers (the rating among them), the special
// events (points event, resource trader, prime time, activity chest with its collect), the time
// missions' collect, the trader's packs and the castle refill, the shop's package list and the
// faction change. Each account keeps its own state;
// what it gives comes from the game's balancing data (src/Resources/ItemsXml.json).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.specialEvents.model;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp;
using Gen.Com.Elroria.Warlands.Base.Data.Quest;
using Gen.Com.Elroria.Warlands.Base.Privateoffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Event;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Quest.Mission;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mobile;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Event;
using Gen.Com.Elroria.Warlands.Protocol.Request.Event;
using Gen.Com.Elroria.Warlands.Protocol.Request.Mobile;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Gen.Com.Elroria.Warlands.Protocol.Request.Privateoffer;
using Gen.Com.Elroria.Warlands.Protocol.Request.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Request.Quest.Daily;
using Gen.Com.Elroria.Warlands.Protocol.Response.Quest.Daily;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using StatusType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType;
using EventType = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DataSpecialEventType;
using ParamType = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DataSpecialEventParamType;
using ActionType = Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork.DataActionType;
using QuestState = Gen.Com.Elroria.Warlands.Protocol.Data.Quest.DataQuestStateNetwork.DataQuestStateType;
using MissionState = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DataMissionStatusType;

namespace GameServerStub
{
    public partial class GameServerStandIn
    {
        // Balancing ids of what this part gives (ItemsXml.json).
        public const int TutorialQuest = 108100000;
        public const int DailyLoginRewardSet = 128100001;
        public const int DailyActivitiesRewardSet = 133100001;
        public const int ActivityChest = 134100001;
        public const int TraderWoodFactor = 101100137;
        public const int TraderStoneFactor = 101100138;
        public const int TraderFoodFactor = 101100139;

        // The player's private offers (their quest ids) and their states (the client's PrivateOfferState).
        public const int GoldOffer = 5001;
        public const int RatingOffer = 5002;
        public const int OfferPending = 21;
        public const int OfferQuestStarted = 22;
        public const int OfferReady = 40;
        public const int OfferRewarded = 299;
        public const int OfferSucceeded = 200;
        public const int OfferQuestRejected = 421;
        public const int OfferRejected = 441;
        public const int OfferExpired = 443;
        public const int OfferSeconds = 86400;

        public const int FactionChangeCooldown = 86400;
        public const int TraderSeconds = 86400;

        /// <summary> Seconds that an offer given by the offer check waits before it is ready. </summary>
        public int OfferPendingSeconds { get; set; } = 60;

        /// <summary> What an offer costs, gives and shows (the dialog that its ready state opens). </summary>
        private class OfferTerms
        {
            public string Dialog;
            public int GemCost;
            public string Context;
            public int RewardId;
            public int RewardAmount;
        }

        private static readonly Dictionary<int, OfferTerms> Offers = new Dictionary<int, OfferTerms>
        {
            { GoldOffer, new OfferTerms { Dialog = "PrivateOfferDialog", GemCost = 50, Context = "area", RewardId = Wood, RewardAmount = 500 } },
            { RatingOffer, new OfferTerms { Dialog = "RateMeDialog", Context = "player", RewardId = Gems, RewardAmount = 10 } }
        };

        /// <summary> A gem package of the shop: its product id (ending in its place), gems and wood. </summary>
        private class ShopPackage
        {
            public string ProductId;
            public int Gems;
            public int Wood;
            public int Position;
        }

        private static readonly ShopPackage[] ShopPackages =
        {
            new ShopPackage { ProductId = "gems_1", Gems = 100, Position = 1 },
            new ShopPackage { ProductId = "gems_2", Gems = 550, Wood = 2000, Position = 2 }
        };


        private partial class Account
        {
            public int ChosenFaction = FactionId;
            public DateTime FactionChangeEnd;
            /// <summary> The last day of the login bonus given, and when. </summary>
            public int DailyLoginDay;
            public DateTime DailyLoginDate;
            public List<int> CollectedActivitySteps = new List<int>();
            public int ActivityChestXmlId;
            public DateTime ActivityChestReady;
            /// <summary> When each offer's state ends, by its quest id. </summary>
            public Dictionary<int, DateTime> OfferEnds = new Dictionary<int, DateTime>();
            public int NextEventId = 1;
        }

        partial void AddProgressHandlers()
        {
            handlers[(int)DataMobileCommandType.QuestCollectRewards] = (session, request) =>
                Locked(() => CollectQuest(session, request.CommandID, RequestQuestCollectRewardsNetwork.Deserialize(request.Payload).QuestId, QuestState.COMPLETED, new ResponseQuestCollectRewardsNetwork()));
            handlers[(int)DataMobileCommandType.FinishClientControlledQuest] = (session, request) =>
                Locked(() => CollectQuest(session, request.CommandID, RequestFinishClientControlledQuestNetwork.Deserialize(request.Payload).QuestId, QuestState.STARTED, new ResponseFinishClientControlledQuestNetwork()));
            handlers[(int)DataMobileCommandType.ClaimDailyActivityReward] = (session, request) =>
                LockedReply(session, request.CommandID, () => ClaimDailyActivity(session.Account, ((RequestClaimDailyActivityRewardNetwork)new RequestClaimDailyActivityRewardNetwork().ToObject(request.Payload)).RewardsStep));
            handlers[(int)DataMobileCommandType.PrivateOfferAction] = (session, request) =>
                Locked(() => OfferAction(session, request.CommandID, RequestPrivateOfferActionNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.PrivateOfferRemainingTime] = (session, request) =>
                Locked(() => OfferRemainingTime(session, request.CommandID, RequestPrivateOfferRemainingTimeNetwork.Deserialize(request.Payload).OfferId));
            handlers[(int)DataMobileCommandType.TraderEventBuyPack] = (session, request) =>
                LockedReply(session, request.CommandID, () => BuyTraderPack(session.Account, RequestTraderEventBuyPackNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.ResourceTraderRefill] = (session, request) =>
                LockedReply(session, request.CommandID, () => Refill(session.Account, RequestResourceTraderRefillNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.MobilePaymentPackageList] = (session, request) =>
                LockedReply(session, request.CommandID, () => PackageList(session.Account, RequestMobilePaymentPackageListNetwork.Deserialize(request.Payload)));
            handlers[(int)DataMobileCommandType.ChangeFaction] = (session, request) =>
                LockedReply(session, request.CommandID, () => ChangeFaction(session.Account, RequestChangeFactionNetwork.Deserialize(request.Payload).FactionId));
            handlers[(int)DataMobileCommandType.CollectActivityChest] = (session, request) =>
                LockedReply(session, request.CommandID, () => CollectActivityChest(session.Account, RequestCollectActivityChestNetwork.Deserialize(request.Payload).ActivityChestXmlId));
            handlers[(int)DataMobileCommandType.CollectTimeMission] = (session, request) =>
                LockedReply(session, request.CommandID, () => CollectTimeMission(session.Account, RequestCollectTimeMissionNetwork.Deserialize(request.Payload).MissionId));

            cheats["resetdailylogintimestamp"] = (session, cheat) =>
            {
                // The last bonus moves back by the days given, so the next one is due.
                DateTime last = session.Account.DailyLoginDate;
                session.Account.DailyLoginDate = last == default(DateTime) ? last : last.AddDays(-Math.Max(1, ParseInt(cheat.Params, 0)));
                ReplyCheat(session, cheat, DailyLoginBonus(session) ? "daily login bonus of day " + session.Account.DailyLoginDay + " given" : "no daily login bonus due", null);
            };
            cheats["setdailylogindaycounter"] = (session, cheat) =>
            {
                session.Account.DailyLoginDay = Math.Max(0, ParseInt(cheat.Params, 0));
                ReplyCheat(session, cheat, "the last day of the daily login bonus is now " + session.Account.DailyLoginDay, null);
            };
            cheats["resetdailyactivities"] = (session, cheat) =>
            {
                session.Account.CollectedActivitySteps.Clear();
                Reply(session, (int)DataMobileCommandType.DailyActivitiesInfo, DailyActivitiesInfo(session.Account));
                ReplyCheat(session, cheat, "daily activities reset", null);
            };
            cheats["setactivitychest"] = (session, cheat) =>
            {
                var chest = balancing.Value.GetItemVO<ActivityChestXmlNodeVo>(ParseInt(cheat.Params, 0));
                if (chest == null)
                {
                    ReplyCheat(session, cheat, "usage: SetActivityChest activityChestXmlId", null, false);
                    return;
                }
                session.Account.ActivityChestXmlId = chest.Id;
                session.Account.ActivityChestReady = DateTime.UtcNow.AddSeconds(chest.Duration);
                Reply(session, (int)DataMobileCommandType.ActivityChestUpdate, ActivityChestUpdate(session.Account));
                ReplyCheat(session, cheat, "activity chest " + chest.Id + " open for " + chest.Duration + " s", null);
            };
            cheats["skipactivitychesttime"] = (session, cheat) =>
            {
                // The seconds come negative: the time that the chest's wait moves by.
                session.Account.ActivityChestReady = session.Account.ActivityChestReady.AddSeconds(ParseInt(cheat.Params, 0));
                Reply(session, (int)DataMobileCommandType.ActivityChestUpdate, ActivityChestUpdate(session.Account));
                ReplyCheat(session, cheat, "activity chest ready in " + Seconds(session.Account.ActivityChestReady) + " s", null);
            };
            cheats["triggerpointseventtask"] = (session, cheat) =>
            {
                ResponseSpecialEventStartNetwork pointsEvent = session.Account.SpecialEvents.FirstOrDefault(e => e.Params.Any(p => p.Key.Value == ParamType.POINT_EVENT_POINTS));
                if (pointsEvent == null)
                {
                    ReplyCheat(session, cheat, "no points event runs", null, false);
                    return;
                }
                int added = ParseInt(cheat.Params, 0);
                if (added < 1)
                {
                    ReplyCheat(session, cheat, "usage: PointsEventAdd points", null, false);
                    return;
                }
                DataSpecialEventKeyValuePairNetwork points = pointsEvent.Params.First(p => p.Key.Value == ParamType.POINT_EVENT_POINTS);
                points.Value += added;
                Reply(session, (int)DataMobileCommandType.SpecialEventStart, pointsEvent);
                ReplyCheat(session, cheat, pointsEvent.Type.Value + " points: " + points.Value, null);
            };
            cheats["triggerppt"] = (session, cheat) =>
            {
                Account account = session.Account;
                account.SpecialEvents.RemoveAll(e => e.Type.Value == EventType.PRIVATE_PRIME_TIME);
                int duration = Math.Max(1, ParseInt(cheat.Params, 0));
                ResponseSpecialEventStartNetwork primeTime = StartEvent(account, EventType.PRIVATE_PRIME_TIME, duration, EventParam(ParamType.BONUS_PREMIUM, ParseInt(cheat.Params, 1)));
                Reply(session, (int)DataMobileCommandType.SpecialEventStart, primeTime);
                ReplyCheat(session, cheat, "private prime time for " + duration + " s, bonus " + ParseInt(cheat.Params, 1) + " %", null);
            };
            cheats["stopppt"] = (session, cheat) =>
            {
                ResponseSpecialEventStartNetwork primeTime = session.Account.SpecialEvents.FirstOrDefault(e => e.Type.Value == EventType.PRIVATE_PRIME_TIME);
                if (primeTime == null)
                {
                    ReplyCheat(session, cheat, "no private prime time runs", null, false);
                    return;
                }
                session.Account.SpecialEvents.Remove(primeTime);
                Reply(session, (int)DataMobileCommandType.SpecialEventEnd, new ResponseSpecialEventEndNetwork
                {
                    StatusCode = Status(StatusType.OK),
                    Type = primeTime.Type,
                    EventId = primeTime.Params.First(p => p.Key.Value == ParamType.EVENT_ID).Value
                });
                ReplyCheat(session, cheat, "private prime time stopped", null);
            };
            cheats["offerinfo"] = (session, cheat) =>
            {
                // The offer check: every pending offer becomes ready, every finished one starts its
                // next iteration, an offer that the player has not had yet starts (pending); the offers
                // go to the client, and the reply lists them.
                Account account = session.Account;
                foreach (DataIPrivateOfferInfoNetwork offer in account.PrivateOffers.Where(o => o.StateId != OfferReady && o.StateId != OfferQuestStarted))
                {
                    if (offer.StateId != OfferPending)
                    {
                        offer.Iteration++;
                    }
                    SetOfferState(account, offer, OfferReady, OfferSeconds);
                }
                foreach (int questId in Offers.Keys.Where(id => account.PrivateOffers.All(o => o.QuestId != id)))
                {
                    var offer = new DataIPrivateOfferInfoNetwork { QuestId = questId, Iteration = 1, Description = "{}", OfferDescriptions = new List<string> { OfferDescription(questId) } };
                    SetOfferState(account, offer, OfferPending, OfferPendingSeconds);
                    account.PrivateOffers.Add(offer);
                }
                Reply(session, (int)DataMobileCommandType.ActivePrivateOffers, ActiveOffers(account, account.PrivateOffers));
                ReplyCheat(session, cheat, string.Join("; ", account.PrivateOffers.Select(o => "offer " + o.QuestId + " iteration " + o.Iteration + " state " + o.StateId + ", " + o.RemainingSeconds + " s")), null);
            };
            cheats["factioncooldownreset"] = (session, cheat) =>
            {
                session.Account.FactionChangeEnd = DateTime.UtcNow;
                Reply(session, (int)DataMobileCommandType.PlayerInfo, PlayerInfo(session.Account));
                ReplyCheat(session, cheat, "faction change cooldown reset", null);
            };
        }

        /// <summary> What a new account gets of this part: the tutorial's hidden quest, its offer's terms, the trader, the activity chest. </summary>
        private void CreateProgressState(Account account)
        {
            account.Quests.Add(new DataIQuestViewNetwork { QuestId = TutorialQuest, State = new DataQuestStateNetwork { Value = QuestState.STARTED } });
            foreach (DataIPrivateOfferInfoNetwork offer in account.PrivateOffers)
            {
                offer.OfferDescriptions = new List<string> { OfferDescription(offer.QuestId) };
                SetOfferState(account, offer, offer.StateId, offer.RemainingSeconds);
            }
            StartEvent(account, EventType.RESOURCE_TRADER, TraderSeconds);
            account.ActivityChestXmlId = ActivityChest;
            account.ActivityChestReady = DateTime.UtcNow.AddSeconds(balancing.Value.GetItemVO<ActivityChestXmlNodeVo>(ActivityChest).Duration);
        }

        /// <summary>
        /// What login sends of this part (before the offers): the offers' time left, the daily login
        /// bonus when one is due, the daily activities and the activity chest.
        /// </summary>
        private void SendProgressState(Session session)
        {
            Account account = session.Account;
            foreach (DataIPrivateOfferInfoNetwork offer in account.PrivateOffers)
            {
                offer.RemainingSeconds = Seconds(account.OfferEnds[offer.QuestId]);
            }
            DailyLoginBonus(session);
            Reply(session, (int)DataMobileCommandType.DailyActivitiesInfo, DailyActivitiesInfo(account));
            Reply(session, (int)DataMobileCommandType.ActivityChestUpdate, ActivityChestUpdate(account));
        }

        /// <summary> The offer's description as the client reads it: the dialog of its ready state, the reward's dialog, its cost and rewards. </summary>
        private static string OfferDescription(int questId)
        {
            OfferTerms terms = Offers[questId];
            return "{\"costCurrencyPremium\": " + terms.GemCost + ", \"visualComponents\": [{\"i\": [" + OfferReady + "], \"n\": \"" + terms.Dialog + "\"}, {\"i\": [" + OfferRewarded
                + "], \"n\": \"RewardDialog\"}], \"rewardComponents\": [{\"name\": \"" + terms.Context + "\", \"params\": {\"" + terms.RewardId + "\": " + terms.RewardAmount + "}}]}";
        }

        private void LockedReply(Session session, int commandId, Func<SilentOrbit.ProtocolBuffers.IProtoBuf> answer)
        {
            Locked(() => Reply(session, commandId, answer()));
        }

        private void Locked(Action answer)
        {
            lock (stateLock)
            {
                answer();
            }
        }

        /// <summary>
        /// A quest in the expected state (completed for a collect, started for a client-controlled
        /// quest that the client finished) gives its rewards and is collected; the new state follows
        /// as a quest update.
        /// </summary>
        private void CollectQuest<T>(Session session, int commandId, int questId, QuestState expected, T response) where T : SilentOrbit.ProtocolBuffers.IProtoBuf
        {
            Account account = session.Account;
            DataIQuestViewNetwork quest = account.Quests.FirstOrDefault(q => q.QuestId == questId);
            var balancingQuest = balancing.Value.GetItemVO<QuestsItemXmlNodeVO>(questId);
            var updates = new List<DataEntityUpdateNetwork>();
            StatusType status = quest == null || balancingQuest == null ? StatusType.INVALID_QUEST
                : quest.State.Value == QuestState.COLLECTED ? StatusType.REWARD_ALREADY_COLLECTED
                : quest.State.Value != expected && quest.State.Value != QuestState.COMPLETED ? StatusType.INVALID_QUEST_STATE
                : StatusType.OK;
            if (status == StatusType.OK)
            {
                foreach (QuestRewardXmlNodeVO reward in balancingQuest.Rewards)
                {
                    Give(account, reward.XmlID, reward.Amount, reward.RewardedTo);
                }
                updates = OwnValues(account);
                quest.State = new DataQuestStateNetwork { Value = QuestState.COLLECTED };
                quest.Amount = balancingQuest.Amount;
            }
            Log("quest " + questId + " of player " + account.PlayerId + ": " + status);
            typeof(T).GetProperty("StatusCode").SetValue(response, Status(status));
            typeof(T).GetProperty("EntityUpdates").SetValue(response, updates);
            Reply(session, commandId, response);
            if (status == StatusType.OK)
            {
                Reply(session, (int)DataMobileCommandType.QuestUpdates, new ResponseQuestUpdatesNetwork
                {
                    StatusCode = Status(StatusType.OK),
                    QuestUpdates = new List<DataIQuestViewNetwork> { quest }
                });
            }
        }

        private SilentOrbit.ProtocolBuffers.IProtoBuf ClaimDailyActivity(Account account, int step)
        {
            var rewardSet = balancing.Value.GetItemVO<DailyActivitiesRewardSetXmlNodeVo>(DailyActivitiesRewardSet);
            List<DailyActivitiesRewardXmlNodeVo> rewards = rewardSet.Rewards.Where(r => r.RewardStep == step).ToList();
            int next = account.CollectedActivitySteps.Count == 0 ? 1 : account.CollectedActivitySteps.Max() + 1;
            var response = new ResponseClaimDailyActivityRewardNetwork { RewardStep = step, EntityUpdates = new List<DataEntityUpdateNetwork>() };
            if (step != next || rewards.Count == 0)
            {
                response.StatusCode = Status(step < next ? StatusType.REWARD_ALREADY_COLLECTED : StatusType.INVALID_VALUE);
                return response;
            }
            foreach (DailyActivitiesRewardXmlNodeVo reward in rewards)
            {
                Give(account, reward.XmlId, reward.Amount, null);
            }
            account.CollectedActivitySteps.Add(step);
            response.StatusCode = Status(StatusType.OK);
            response.EntityUpdates = OwnValues(account);
            Log("daily activity step " + step + " of player " + account.PlayerId + " claimed");
            return response;
        }

        private ResponseDailyActivitiesInfoNetwork DailyActivitiesInfo(Account account)
        {
            return new ResponseDailyActivitiesInfoNetwork
            {
                StatusCode = Status(StatusType.OK),
                RewardSetId = DailyActivitiesRewardSet,
                CollectedSteps = new List<int>(account.CollectedActivitySteps)
            };
        }

        private static ResponseActivityChestUpdateNetwork ActivityChestUpdate(Account account)
        {
            return new ResponseActivityChestUpdateNetwork
            {
                StatusCode = Status(StatusType.OK),
                ActivityChestXmlId = account.ActivityChestXmlId,
                ActivityChestRemainingTime = Seconds(account.ActivityChestReady)
            };
        }

        /// <summary>
        /// The open activity chest, once it is ready: its rewards are given and its follow-up chest
        /// opens (none without one), which the reply names.
        /// </summary>
        private SilentOrbit.ProtocolBuffers.IProtoBuf CollectActivityChest(Account account, int xmlId)
        {
            var chest = balancing.Value.GetItemVO<ActivityChestXmlNodeVo>(account.ActivityChestXmlId);
            StatusType status = chest == null || xmlId != chest.Id ? StatusType.INVALID_XMLID
                : Seconds(account.ActivityChestReady) > 0 ? StatusType.INVALID_REQUEST_SETUP
                : StatusType.OK;
            var response = new ResponseCollectActivityChestNetwork { StatusCode = Status(status), EntityUpdates = new List<DataEntityUpdateNetwork>(), ActiveActivityChestXmlId = account.ActivityChestXmlId };
            Log("activity chest " + xmlId + " of player " + account.PlayerId + ": " + status + (status == StatusType.INVALID_REQUEST_SETUP ? ", ready in " + Seconds(account.ActivityChestReady) + " s" : ""));
            if (status != StatusType.OK)
            {
                return response;
            }
            foreach (RewardXmlNodeVO reward in chest.Rewards)
            {
                Give(account, reward.XmlID, reward.Amount, reward.RewardedTo);
            }
            var next = balancing.Value.GetItemVO<ActivityChestXmlNodeVo>(chest.FollowUpChest);
            account.ActivityChestXmlId = next != null ? next.Id : 0;
            account.ActivityChestReady = DateTime.UtcNow.AddSeconds(next != null ? next.Duration : 0);
            response.EntityUpdates = OwnValues(account);
            response.ActiveActivityChestXmlId = account.ActivityChestXmlId;
            return response;
        }

        /// <summary>
        /// A collectable time mission gives the rewards of its reward set and is finished; the reply
        /// carries the mission. One in progress, or one not collectable, is refused.
        /// </summary>
        private SilentOrbit.ProtocolBuffers.IProtoBuf CollectTimeMission(Account account, int missionId)
        {
            DataITimeMissionViewNetwork mission = account.TimeMissions.FirstOrDefault(m => m.MissionId == missionId);
            var rewardSet = mission != null ? balancing.Value.GetItemVO<TimeMissionsRewardSetXmlNodeVO>(mission.RewardSetId) : null;
            StatusType status = mission == null || rewardSet == null ? StatusType.INVALID_TIME_QUEST
                : mission.Status.Value == MissionState.IN_PROGRESS ? StatusType.TIME_MISSION_ALREADY_IN_PROGRESS
                : mission.Status.Value != MissionState.COLLECTABLE ? StatusType.INVALID_TIME_QUEST
                : StatusType.OK;
            var response = new ResponseCollectTimeMissionNetwork { StatusCode = Status(status), EntityUpdates = new List<DataEntityUpdateNetwork>(), TimeMission = mission };
            Log("time mission " + missionId + " of player " + account.PlayerId + " collected: " + status);
            if (status != StatusType.OK)
            {
                return response;
            }
            foreach (RewardXmlNodeVO reward in rewardSet.Rewards)
            {
                Give(account, reward.XmlID, reward.Amount, reward.RewardedTo);
            }
            mission.Status = new DataMissionStatusNetwork { Value = MissionState.FINISHED };
            response.EntityUpdates = OwnValues(account);
            return response;
        }

        /// <summary>
        /// The daily login bonus, once a day: the next day of the reward set (after its last day,
        /// the first again), given at once and shown by the pop-up that carries it. False when it
        /// was given today.
        /// </summary>
        private bool DailyLoginBonus(Session session)
        {
            Account account = session.Account;
            if (account.DailyLoginDate >= DateTime.UtcNow.Date)
            {
                return false;
            }
            var rewardSet = balancing.Value.GetItemVO<DailyLoginBonusRewardSetXmlNodeVO>(DailyLoginRewardSet);
            int day = account.DailyLoginDay >= rewardSet.LoginBonusReward.Max(r => r.RewardStep) ? 1 : account.DailyLoginDay + 1;
            LoginBonusRewardXmlNodeVO reward = rewardSet.GetRewardForDay(day);
            if (reward != null)
            {
                Give(account, reward.XmlID, reward.Amount, null);
            }
            account.DailyLoginDay = day;
            account.DailyLoginDate = DateTime.UtcNow.Date;
            Reply(session, (int)DataMobileCommandType.PopUp, new ResponsePopUpNetwork
            {
                StatusCode = Status(StatusType.OK),
                EntityUpdates = OwnValues(account),
                PopUps = new List<DataPopUpNetwork>
                {
                    new DataPopUpNetwork
                    {
                        Type = new DataPopUpTypeNetwork { Value = DataPopUpTypeNetwork.DataPopUpTypeType.DAILY_LOGIN_BONUS },
                        PopUpContent = "{\"day\": " + day + ", \"rewardSetXmlID\": " + DailyLoginRewardSet + "}"
                    }
                }
            });
            Log("daily login bonus of day " + day + " to player " + account.PlayerId);
            return true;
        }

        /// <summary>
        /// The actions on an offer: accepting pays its gems and gives its rewards (rewarded), and so
        /// does the rating's reward; declining rejects it, marking it done finishes it, accepting or
        /// declining its quest starts or rejects it; a visit changes nothing. The new state follows as
        /// a state change.
        /// </summary>
        private void OfferAction(Session session, int commandId, RequestPrivateOfferActionNetwork request)
        {
            Account account = session.Account;
            DataIPrivateOfferInfoNetwork offer = account.PrivateOffers.FirstOrDefault(o => o.QuestId == request.OfferId);
            ActionType action = request.PrivateOfferActionType.Value;
            var response = new ResponsePrivateOfferActionNetwork { OfferId = request.OfferId, PrivateOfferActionType = request.PrivateOfferActionType, EntityUpdates = new List<DataEntityUpdateNetwork>() };
            int state = offer == null ? 0
                : action == ActionType.AcceptOffer || action == ActionType.Reward ? OfferRewarded
                : action == ActionType.DeclineOffer ? OfferRejected
                : action == ActionType.MarkAsDone ? OfferSucceeded
                : action == ActionType.AcceptQuest ? OfferQuestStarted
                : action == ActionType.DeclineQuest || action == ActionType.Decline ? OfferQuestRejected
                : offer.StateId;
            StatusType status = offer == null ? StatusType.NO_OFFER_AVAILABLE
                : state == OfferRewarded && account.PlayerItems[Gems] < Offers[offer.QuestId].GemCost ? StatusType.NOT_ENOUGH_GEMS
                : StatusType.OK;
            response.StatusCode = Status(status);
            Log("offer " + request.OfferId + " " + action + " of player " + account.PlayerId + ": " + status);
            if (status != StatusType.OK || state == offer.StateId)
            {
                Reply(session, commandId, response);
                return;
            }
            if (state == OfferRewarded)
            {
                OfferTerms terms = Offers[offer.QuestId];
                Add(account.PlayerItems, Gems, -terms.GemCost);
                Give(account, terms.RewardId, terms.RewardAmount, terms.Context);
                response.EntityUpdates = OwnValues(account);
            }
            SetOfferState(account, offer, state, Seconds(account.OfferEnds[offer.QuestId]));
            Reply(session, commandId, response);
            Reply(session, (int)DataMobileCommandType.PrivateOfferStateChange, StateChange(offer));
        }

        private static ResponsePrivateOfferStateChangeNetwork StateChange(DataIPrivateOfferInfoNetwork offer)
        {
            return new ResponsePrivateOfferStateChangeNetwork { StatusCode = Status(StatusType.OK), QuestId = offer.QuestId, Iteration = offer.Iteration, StateId = offer.StateId };
        }

        /// <summary>
        /// The server's time left of an offer whose time ran out on the client. When it ran out here
        /// too, the offer moves on: a pending offer becomes ready for its time (a state change
        /// follows), a ready one expires and a rewarded one is done (sent as the offers, which takes
        /// a finished offer off the client).
        /// </summary>
        private void OfferRemainingTime(Session session, int commandId, int offerId)
        {
            Account account = session.Account;
            DataIPrivateOfferInfoNetwork offer = account.PrivateOffers.FirstOrDefault(o => o.QuestId == offerId);
            if (offer == null)
            {
                Reply(session, commandId, new ResponsePrivateOfferRemainingTimeNetwork { StatusCode = Status(StatusType.NO_OFFER_AVAILABLE), OfferId = offerId });
                return;
            }
            int previous = offer.StateId;
            if (Seconds(account.OfferEnds[offerId]) <= 0)
            {
                int state = offer.StateId == OfferPending ? OfferReady
                    : offer.StateId == OfferReady || offer.StateId == OfferQuestStarted ? OfferExpired
                    : offer.StateId == OfferRewarded ? OfferSucceeded
                    : offer.StateId;
                SetOfferState(account, offer, state, state == OfferReady ? OfferSeconds : 0);
            }
            Log("offer " + offerId + " of player " + account.PlayerId + ": state " + offer.StateId + ", " + offer.RemainingSeconds + " s left");
            Reply(session, commandId, new ResponsePrivateOfferRemainingTimeNetwork { StatusCode = Status(StatusType.OK), OfferId = offerId, RemainingTime = offer.RemainingSeconds });
            if (offer.StateId == OfferReady && previous == OfferPending)
            {
                Reply(session, (int)DataMobileCommandType.PrivateOfferStateChange, StateChange(offer));
            }
            else if (offer.RemainingSeconds <= 0)
            {
                Reply(session, (int)DataMobileCommandType.ActivePrivateOffers, ActiveOffers(account, new[] { offer }));
            }
        }

        private static void SetOfferState(Account account, DataIPrivateOfferInfoNetwork offer, int state, int seconds)
        {
            offer.StateId = state;
            offer.RemainingSeconds = Math.Max(0, seconds);
            account.OfferEnds[offer.QuestId] = DateTime.UtcNow.AddSeconds(offer.RemainingSeconds);
            if (offer.Duration == 0 || state == OfferReady)
            {
                offer.Duration = offer.RemainingSeconds;
            }
        }

        private static ResponseActivePrivateOffersNetwork ActiveOffers(Account account, IEnumerable<DataIPrivateOfferInfoNetwork> offers)
        {
            foreach (DataIPrivateOfferInfoNetwork offer in offers)
            {
                offer.RemainingSeconds = Seconds(account.OfferEnds[offer.QuestId]);
            }
            return new ResponseActivePrivateOffersNetwork { StatusCode = Status(StatusType.OK), PrivateOffers = offers.ToList() };
        }

        /// <summary> The trader's package for its gems: its resource goes to the area. </summary>
        private SilentOrbit.ProtocolBuffers.IProtoBuf BuyTraderPack(Account account, RequestTraderEventBuyPackNetwork request)
        {
            var package = balancing.Value.GetItemVO<EventPackageXmlNodeVO>(request.PackXmlId);
            int quantity = Math.Max(1, request.Quantity);
            StatusType status = package == null || request.AreaId != account.AreaId ? StatusType.INVALID_VALUE
                : !account.SpecialEvents.Any(e => e.Type.Value == EventType.RESOURCE_TRADER) ? StatusType.INVALID_REQUEST_SETUP
                : account.PlayerItems[Gems] < package.CostXmlNodeVO.Amount * quantity ? StatusType.NOT_ENOUGH_GEMS
                : StatusType.OK;
            var response = new ResponseTraderEventBuyPackNetwork { StatusCode = Status(status), EntityUpdates = new List<DataEntityUpdateNetwork>() };
            if (status == StatusType.OK)
            {
                Add(account.PlayerItems, package.CostXmlNodeVO.PropertyID, -package.CostXmlNodeVO.Amount * quantity);
                Give(account, package.RewardXmlNodeVO.XmlID, package.RewardXmlNodeVO.Amount * quantity, package.RewardXmlNodeVO.RewardedTo);
                response.EntityUpdates = OwnValues(account);
            }
            Log("trader pack " + request.PackXmlId + " x" + quantity + " for player " + account.PlayerId + ": " + status);
            return response;
        }

        /// <summary> The castle refill: the resources asked for, at the balancing's gem price of each. </summary>
        private SilentOrbit.ProtocolBuffers.IProtoBuf Refill(Account account, RequestResourceTraderRefillNetwork request)
        {
            double price = request.WoodAmount * balancing.Value.GetPropertyItemVOById(TraderWoodFactor).DefaultValue
                           + request.StoneAmount * balancing.Value.GetPropertyItemVOById(TraderStoneFactor).DefaultValue
                           + request.FoodAmount * balancing.Value.GetPropertyItemVOById(TraderFoodFactor).DefaultValue;
            int cost = (int)Math.Ceiling(price);
            StatusType status = request.AreaId != account.AreaId || request.WoodAmount < 0 || request.StoneAmount < 0 || request.FoodAmount < 0 ? StatusType.INVALID_VALUE
                : account.PlayerItems[Gems] < cost ? StatusType.NOT_ENOUGH_GEMS
                : StatusType.OK;
            var response = new ResponseResourceTraderRefillNetwork { StatusCode = Status(status), EntityUpdates = new List<DataEntityUpdateNetwork>() };
            if (status == StatusType.OK)
            {
                Add(account.PlayerItems, Gems, -cost);
                Add(account.AreaItems, Wood, request.WoodAmount);
                Add(account.AreaItems, Stone, request.StoneAmount);
                Add(account.AreaItems, Food, request.FoodAmount);
                response.EntityUpdates = OwnValues(account);
            }
            Log("castle refill of " + request.WoodAmount + " wood, " + request.StoneAmount + " stone, " + request.FoodAmount + " food for " + cost + " gems, player " + account.PlayerId + ": " + status);
            return response;
        }

        /// <summary> The shop's packages for the client's store; a running prime time adds its bonus to their gems. </summary>
        private SilentOrbit.ProtocolBuffers.IProtoBuf PackageList(Account account, RequestMobilePaymentPackageListNetwork request)
        {
            ResponseSpecialEventStartNetwork primeTime = account.SpecialEvents.FirstOrDefault(e => e.Type.Value == EventType.PRIVATE_PRIME_TIME || e.Type.Value == EventType.GLOBAL_PRIME_TIME);
            int bonus = primeTime != null ? primeTime.Params.Where(p => p.Key.Value == ParamType.BONUS_PREMIUM).Select(p => p.Value).FirstOrDefault() : 0;
            string json = "[" + string.Join(", ", ShopPackages.Select(p => string.Format(CultureInfo.InvariantCulture,
                "{{\"productIdentifier\": \"{0}\", \"hardCurrency\": {1}, \"hardCurrencyOriginal\": {2}, \"bonusInPercent\": {3}, \"packagePosition\": {4}, \"customs\": {{{5}}}}}",
                p.ProductId, p.Gems * (100 + bonus) / 100, p.Gems, bonus, p.Position, p.Wood > 0 ? "\"wood\": " + p.Wood : ""))) + "]";
            Log("payment packages for store " + request.Store + " (" + request.PackageName + "), prime time bonus " + bonus + " %");
            return new ResponseMobilePaymentPackageListNetwork { StatusCode = Status(StatusType.OK), Json = json };
        }

        private SilentOrbit.ProtocolBuffers.IProtoBuf ChangeFaction(Account account, int factionId)
        {
            StatusType status = !Enum.IsDefined(typeof(FactionEnum), factionId) || factionId == (int)FactionEnum.Savages ? StatusType.INVALID_FACTION
                : factionId == account.ChosenFaction ? StatusType.ALREADY_IN_FACTION
                : DateTime.UtcNow < account.FactionChangeEnd ? StatusType.FACTION_CHANGE_COOLDOWN
                : StatusType.OK;
            if (status == StatusType.OK)
            {
                account.ChosenFaction = factionId;
                account.FactionChangeEnd = DateTime.UtcNow.AddSeconds(FactionChangeCooldown);
            }
            Log("faction change of player " + account.PlayerId + " to " + factionId + ": " + status);
            return new ResponseChangeFactionNetwork
            {
                StatusCode = Status(status),
                FactionId = account.ChosenFaction,
                FactionChangeCooldown = Seconds(account.FactionChangeEnd),
                EntityUpdates = new List<DataEntityUpdateNetwork>()
            };
        }

        /// <summary> A special event of the account, with its own event id, from now on for its duration. </summary>
        private static ResponseSpecialEventStartNetwork StartEvent(Account account, EventType type, int duration, params DataSpecialEventKeyValuePairNetwork[] parameters)
        {
            var specialEvent = new ResponseSpecialEventStartNetwork
            {
                StatusCode = Status(StatusType.OK),
                Type = new DataSpecialEventNetwork { Value = type },
                Duration = duration,
                RemainingTime = duration,
                Params = new List<DataSpecialEventKeyValuePairNetwork> { EventParam(ParamType.EVENT_ID, account.NextEventId++) }
            };
            specialEvent.Params.AddRange(parameters);
            account.SpecialEvents.Add(specialEvent);
            return specialEvent;
        }

        /// <summary> Gives an item to the player or to the home area (by the reward's context, else by the item). </summary>
        private static void Give(Account account, int xmlId, int amount, string rewardedTo)
        {
            bool toPlayer = rewardedTo != null ? rewardedTo == "player" : account.PlayerItems.ContainsKey(xmlId);
            Add(toPlayer ? account.PlayerItems : account.AreaItems, xmlId, amount);
        }

        /// <summary> The player's and the home area's values, as an entity update carries them. </summary>
        private static List<DataEntityUpdateNetwork> OwnValues(Account account)
        {
            return new List<DataEntityUpdateNetwork> { PlayerEntity(account, true), AreaEntity(account, true) };
        }

        /// <summary> The seconds left until the time; none once it has passed. </summary>
        private static int Seconds(DateTime until)
        {
            return Math.Max(0, (int)Math.Ceiling((until - DateTime.UtcNow).TotalSeconds));
        }
    }
}
