using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.dailyLoginBonus.view;
using com.elroria.warlands.gameplay.factions.view;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.happiness;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.moreOptions.view.feedbackDialog;
using com.elroria.warlands.gameplay.paymentShop;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.view;
using com.elroria.warlands.gameplay.rating.view;
using com.elroria.warlands.gameplay.rewards.view;
using com.elroria.warlands.gameplay.specialEvents.model;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.gameplay.vip;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.preferences;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.specialEventSystem.View;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Player.PopUp;
using Gen.Com.Elroria.Warlands.Base.Privateoffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mobile;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Popup;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Request.Privateoffer;
using Gen.Com.Elroria.Warlands.Protocol.Response.Quest.Daily;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.mediation.impl;
using UnityEngine;
using Xunit;
using CommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Progress
{
	/// <summary>
	/// The progress and offer jobs as a user reaches them from host/ in the own castle: what the
	/// game server pushes is received on the client's own path, the user taps, and the requests
	/// reach the stand-in.
	/// </summary>
	public class ProgressJobsTests
	{
		static readonly DataStatusCodeNetwork Ok = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK };

		/// <summary> A push or reply of the game server, received as the client receives it. </summary>
		static void Receive(GameSession game, CommandType type, IProtoBuf message)
		{
			game.Get<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)type, message.ToBytes()));
			game.Type("", 3);
		}

		/// <summary> Balancing items beside the shipped ones (the data's part), for this session. </summary>
		static void AddBalancing(GameSession game, params ItemXmlNodeVO[] items)
		{
			typeof(BalancingXmlModel).GetMethod("AddSection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(game.Get<BalancingXmlModel>(), new object[] { items });
		}

		/// <summary> Inventory the stand-in's player and area do not have yet (the data's part). </summary>
		static void Give(GameSession game, params int[] idValuePairs)
		{
			GameEntityModel entities = game.Get<GameEntityModel>();
			for (int i = 0; i < idValuePairs.Length; i += 2)
			{
				var entity = idValuePairs[i] <= 101100001 || idValuePairs[i] == 101100058 ? (com.elroria.warlands.gameplay.gameEntity.entities.AGameEntity)entities.OwnPlayer : entities.OwnActiveArea;
				entity.Inventory.AddItem(new InventoryItem(idValuePairs[i], idValuePairs[i + 1]));
			}
		}

		static T Open<T>(string asset) where T : View
		{
			return Object.FindObjectsOfType<T>().Single(v => v.gameObject.activeInHierarchy && v.name.StartsWith(asset + "/"));
		}

		static string Current(GameSession game)
		{
			OpenDialogVO current = game.Get<IDialogModelReader>().CurrentDialog;
			return current == null ? null : current.Id.AssetId;
		}

		static List<DataActionNetwork.DataActionType> OfferActions(GameSession game)
		{
			var actions = new List<DataActionNetwork.DataActionType>();
			game.Get<SendServerMessageSignal>().AddListener((type, message, lockCondition) =>
			{
				if (type == CommandType.PrivateOfferAction)
					actions.Add(((RequestPrivateOfferActionNetwork)message).PrivateOfferActionType.Value);
			});
			return actions;
		}

		[Fact]
		public void TheDailyLoginPopUpOpensTheBonusDialogWhoseCollectToastsTheDaysReward()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var rewardSet = new DailyLoginBonusRewardSetXmlNodeVO { Id = 990000001 };
				rewardSet.LoginBonusReward.Add(new LoginBonusRewardXmlNodeVO { RewardStep = 1, XmlID = 101100003, Amount = 100 });
				rewardSet.LoginBonusReward.Add(new LoginBonusRewardXmlNodeVO { RewardStep = 2, XmlID = 101100004, Amount = 200 });
				AddBalancing(game, rewardSet);

				var popUp = new DataPopUpNetwork { Type = new DataPopUpTypeNetwork { Value = DataPopUpTypeNetwork.DataPopUpTypeType.DAILY_LOGIN_BONUS }, PopUpContent = "{\"day\": 2, \"rewardSetXmlID\": 990000001}" };
				Receive(game, CommandType.PopUp, new ResponsePopUpNetwork { StatusCode = Ok, PopUps = new List<DataPopUpNetwork> { popUp } });
				Assert.Equal(DialogConstants.DailyLoginBonusDialog, Current(game));
				Assert.NotNull(Open<DailyLoginBonusDialogView>(DialogConstants.DailyLoginBonusDialog).GetComponent<DailyLoginBonusDialogMediator>());

				game.Type("tap DailyLoginBonusDialog CollectRewards");
				Assert.Null(Current(game));
				Assert.True(game.Logged("Toast: "));
				Assert.True(game.Logged("(DailyLogin)"));
			}
		}

		[Fact]
		public void TheQuestBookShowsTheRecommendedQuestAndACompletedQuestIsCollected()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Give(game, 101100058, 1);
				AddBalancing(game,
					new QuestsItemXmlNodeVO { Id = 990000010, Category = "build", TextIdPart = "build_farm", Amount = 2 },
					new QuestsItemXmlNodeVO { Id = 990000011, Category = "dailyActivities", TextIdPart = "collect_taxes", Amount = 1, IsClientControlled = true, IsHidden = true });
				var started = new DataIQuestViewNetwork { QuestId = 990000010, Amount = 1, State = new DataQuestStateNetwork { Value = DataQuestStateNetwork.DataQuestStateType.STARTED } };
				Receive(game, CommandType.QuestUpdates, new ResponseQuestUpdatesNetwork { StatusCode = Ok, QuestUpdates = new List<DataIQuestViewNetwork> { started } });

				QuestBookPanelView questBook = Open<QuestBookPanelView>(PanelConstants.QuestBookPanel);
				Assert.Equal("1/2", ScreenFieldText(questBook, "progressText"));

				// CompleteQuest: the server's update opens the completed quest dialog, whose collect asks for the rewards.
				started.State.Value = DataQuestStateNetwork.DataQuestStateType.COMPLETED;
				started.Amount = 2;
				Receive(game, CommandType.QuestUpdates, new ResponseQuestUpdatesNetwork { StatusCode = Ok, QuestUpdates = new List<DataIQuestViewNetwork> { started } });
				Assert.Equal(DialogConstants.QuestCompletedDialog, Current(game));
				game.Type("tap QuestCompletedDialog Collect");
				Assert.Null(Current(game));
				game.RunUntil(() => game.Logged("-> QuestCollectRewardsNetworkResponseCommand"));
				Assert.True(game.ServerLogged("request 55 (QuestCollectRewards)"));

				// A finished daily task is reported to the server, which answers its own command.
				var daily = new DataIQuestViewNetwork { QuestId = 990000011, Amount = 1, State = new DataQuestStateNetwork { Value = DataQuestStateNetwork.DataQuestStateType.COMPLETED } };
				Receive(game, CommandType.QuestUpdates, new ResponseQuestUpdatesNetwork { StatusCode = Ok, QuestUpdates = new List<DataIQuestViewNetwork> { daily } });
				game.RunUntil(() => game.Logged("-> FinishClientControlledQuestNetworkResponseCommand"));
				Assert.Null(Current(game));
			}
		}

		static string ScreenFieldText(Component view, string field)
		{
			return ((UnityEngine.UI.Text)view.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view)).text;
		}

		[Fact]
		public void TheQuestBooksActivityChestClaimsTheStepAfterTheCollectedOnes()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Give(game, 101100058, 1);
				var rewardSet = new DailyActivitiesRewardSetXmlNodeVo { Id = 990000020 };
				rewardSet.Rewards.Add(new DailyActivitiesRewardXmlNodeVo { RewardStep = 1, XmlId = 101100003, Amount = 10 });
				rewardSet.Rewards.Add(new DailyActivitiesRewardXmlNodeVo { RewardStep = 2, XmlId = 101100004, Amount = 20 });
				AddBalancing(game, rewardSet);
				Receive(game, CommandType.DailyActivitiesInfo, new ResponseDailyActivitiesInfoNetwork { StatusCode = Ok, RewardSetId = 990000020, ComponentId = 7, CollectedSteps = new List<int> { 1 } });

				var claims = new List<int>();
				game.Get<SendServerMessageSignal>().AddListener((type, message, lockCondition) =>
				{
					if (type == CommandType.ClaimDailyActivityReward)
						claims.Add(((Gen.Com.Elroria.Warlands.Protocol.Request.Quest.Daily.RequestClaimDailyActivityRewardNetwork)message).RewardsStep);
				});
				game.Type("tap QuestBookPanel DailyActivityChest");
				Assert.Equal(DialogConstants.ClaimRewardDialog, Current(game));
				game.Type("tap ClaimRewardDialog Collect");
				Assert.Null(Current(game));
				Assert.Equal(new[] { 2 }, claims);
				game.RunUntil(() => game.ServerLogged("request 166 (ClaimDailyActivityReward)") && game.Logged("-> ClaimDailyActivityRewardNetworkResponseCommand"));

				// The granted step is recorded, so the chest then offers the one after it.
				Receive(game, CommandType.ClaimDailyActivityReward, new ResponseClaimDailyActivityRewardNetwork { StatusCode = Ok, RewardStep = 2 });
				Assert.Equal(2, game.Get<IDailyActivitiesModel>().GetLastCollectedRewardStep());
			}
		}

		[Fact]
		public void AFactionChangeIsChosenFromTheFactionsAndSentOnlyOnceConfirmed()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Get<GameEntityModel>().OwnPlayer.PlayerData = new Gen.Com.Elroria.Warlands.Protocol.Data.Player.DataIPlayerCommonViewNetwork();
				Give(game, 101100000, 0);
				game.Type("ChangeFaction");
				ChangeFactionDialogView dialog = Open<ChangeFactionDialogView>(DialogConstants.FactionSelectionDialog);
				// One selector (a toggle) per faction that can be chosen.
				Assert.Equal(new[] { "Bear", "Dragon", "Lion" }, dialog.GetComponentsInChildren<FactionUISelector>().Where(s => s.GetComponent<UnityEngine.UI.Toggle>() != null).Select(s => s.name).OrderBy(n => n));

				game.Type("tap FactionSelectionDialog Bear");
				game.Type("tap FactionSelectionDialog UI_ChooseFaction");
				game.Type("tap ConfirmationDialog general_cancel_button");
				Assert.Equal(DialogConstants.FactionSelectionDialog, Current(game));
				Assert.False(game.ServerLogged("(ChangeFaction)"));

				game.Type("tap FactionSelectionDialog UI_ChooseFaction");
				game.Type("tap ConfirmationDialog general_yes_button");
				game.RunUntil(() => game.ServerLogged("request 4 (ChangeFaction)"));
			}
		}

		/// <summary> An offer as the server pushes it: its dialog (by state) and its rewards. </summary>
		static DataIPrivateOfferInfoNetwork Offer(int questId, int stateId, string dialog, int remainingSeconds = 3600)
		{
			return new DataIPrivateOfferInfoNetwork
			{
				QuestId = questId,
				Iteration = 1,
				StateId = stateId,
				RemainingSeconds = remainingSeconds,
				OfferDescriptions = new List<string>
				{
					"{\"visualComponents\": [{\"i\": [299], \"n\": \"RewardDialog\"}, {\"n\": \"" + dialog + "\"}], \"rewardComponents\": [{\"name\": \"area\", \"params\": {\"101100003\": 500}}]}"
				},
			};
		}

		[Fact]
		public void ARatingBelowFourLeadsToTheFeedbackWhichIsSent()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Give(game, 101100058, 1, 101100003, 0, 101100004, 0);
				List<DataActionNetwork.DataActionType> actions = OfferActions(game);
				Receive(game, CommandType.ActivePrivateOffers, new ResponseActivePrivateOffersNetwork { StatusCode = Ok, PrivateOffers = new List<DataIPrivateOfferInfoNetwork> { Offer(31, 40, "RateMeDialog") } });
				Assert.Equal(DialogConstants.RateMeDialog, Current(game));
				Assert.NotNull(Open<RatingDialogView>(DialogConstants.RateMeDialog).GetComponent<RatingDialogMediator>());

				game.Type("tap RateMeDialog UI_OnStarClicked 2");
				game.Type("tap RateMeDialog Submit");
				Assert.Equal(new[] { DataActionNetwork.DataActionType.Reward }, actions);
				Assert.Equal(DialogConstants.FeedbackDialog, Current(game));
				game.RunUntil(() => game.ServerLogged("request 118 (PrivateOfferAction)"));

				game.Type("tap FeedbackDialog UI_OnSendButtonClicked");
				Assert.Equal(DialogConstants.ConfirmationDialog, Current(game));
			}
		}

		[Fact]
		public void OffersAreAcceptedOrDeclinedTheirTimerRefreshedAndACollectedOfferShowsItsReward()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Give(game, 101100058, 1, 101100003, 0, 101100004, 0);
				List<DataActionNetwork.DataActionType> actions = OfferActions(game);
				Receive(game, CommandType.ActivePrivateOffers, new ResponseActivePrivateOffersNetwork { StatusCode = Ok, PrivateOffers = new List<DataIPrivateOfferInfoNetwork> { Offer(41, 40, "PrivateOfferDialog") } });
				Assert.Equal("PrivateOfferDialog", Current(game));
				game.Type("tap PrivateOfferDialog Accept");
				Receive(game, CommandType.ActivePrivateOffers, new ResponseActivePrivateOffersNetwork { StatusCode = Ok, PrivateOffers = new List<DataIPrivateOfferInfoNetwork> { Offer(42, 40, "PrivateOfferDialog", 0) } });
				game.Type("tap PrivateOfferDialog Reject");
				Assert.Equal(new[] { DataActionNetwork.DataActionType.AcceptOffer, DataActionNetwork.DataActionType.DeclineOffer }, actions);
				Assert.Null(Current(game));

				// The offer whose time ran out asks for its remaining time; the answer restarts its timer.
				PrivateOfferModel offers = game.Get<PrivateOfferModel>();
				game.RunUntil(() => game.ServerLogged("request 136 (PrivateOfferRemainingTime)"));
				Receive(game, CommandType.PrivateOfferRemainingTime, new ResponsePrivateOfferRemainingTimeNetwork { StatusCode = Ok, OfferId = 42, RemainingTime = 600 });
				Assert.InRange(offers[42].RemainingTime, 590, 600);

				Receive(game, CommandType.PrivateOfferStateChange, new ResponsePrivateOfferStateChangeNetwork { StatusCode = Ok, QuestId = 41, Iteration = 1, StateId = 299 });
				Assert.Equal(DialogConstants.RewardDialog, Current(game));
				Assert.NotNull(Open<RewardDialogView>(DialogConstants.RewardDialog).GetComponent<RewardDialogMediator>());
				game.Type("tap RewardDialog Collect");
				Assert.Null(Current(game));
			}
		}

		[Fact]
		public void TheEventStreamLeadsToTheTraderWhosePackAndCastleRefillAreBought()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// Gems, and an area of the player's with free storage.
				Give(game, 101100058, 1, 101100000, 50, 101100003, 100, 101100004, 100, 101100002, 100, 101100040, 1100, 101100021, 600, 101100041, 100);
				GameEntityModel entities = game.Get<GameEntityModel>();
				entities.OwnPlayer.AreaIds = new List<int> { entities.OwnActiveArea.GameEntityToken.EntityId };
				AddBalancing(game,
					new PropertyItemXmlNodeVO { Id = 101100137, DefaultValue = 0.01 }, new PropertyItemXmlNodeVO { Id = 101100138, DefaultValue = 0.02 },
					new PropertyItemXmlNodeVO { Id = 101100139, DefaultValue = 0.05 },
					new EventPackageXmlNodeVO { Id = 990000030, RewardType = "resourceTrader", MinPlayerLevel = 0, CostXmlNodeVO = new CostXmlNodeVO { PropertyID = 101100000, Amount = 5 },
						RewardXmlNodeVO = new QuestRewardXmlNodeVO { XmlID = 101100003, Amount = 500 } });

				game.Type("tap QuestBookPanel EventStream");
				Assert.NotNull(Open<EventStreamDialogView>(DialogConstants.EventStreamDialog).GetComponent<EventStreamDialogMediator>());
				// An entry of the stream opens its event: the resource trader.
				game.Get<EventStreamOpenEventSignal>().Dispatch("RESOURCE_TRADER");
				game.Type("", 2);
				Assert.Equal(DialogConstants.ResourceTrader, Current(game));

				game.Type("tap ResourceTrader 990000030");
				game.RunUntil(() => game.ServerLogged("request 102 (TraderEventBuyPack)") && game.Logged("-> TraderEventBuyPackResponseCommand"));

				// Free storage: 1000 wood, 500 stone at 0.01 and 0.02 gems each.
				game.Type("tap ResourceTrader Refill");
				Assert.Equal(DialogConstants.ResourceFillUp, Current(game));
				Assert.Equal("20", Open<CastleRefillPackPurchaseDialogView>(DialogConstants.ResourceFillUp).CostText.text);
				game.Type("tap ResourceFillUp Buy");
				game.RunUntil(() => game.ServerLogged("request 103 (ResourceTraderRefill)") && game.Logged("-> ResourceTraderRefillResponseCommand"));
				Assert.Equal(DialogConstants.ResourceTrader, Current(game));
			}
		}

		[Fact]
		public void TheShopListsTheServersPackagesAndABuyEndsUnpaid()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.RunUntil(() => game.ServerLogged("request 107 (MobilePaymentPackageList)"));
				Receive(game, CommandType.MobilePaymentPackageList, new ResponseMobilePaymentPackageListNetwork
				{
					StatusCode = Ok,
					Json = "[{\"productIdentifier\": \"gems_1\", \"hardCurrency\": 100, \"hardCurrencyOriginal\": 100, \"customs\": {\"wood\": 500}}]",
				});
				var package = (PaymentPackageVO)game.Get<ShopModel>()["gems_1"];
				Assert.Equal(100, package.HardCurrency);
				Assert.Equal("wood", package.Customs.Single().ID);

				// The prime time in the HUD leads to the shop.
				game.Type("tap PrimeTimePanel Clicked");
				Assert.Equal(DialogConstants.ShopDialog, Current(game));
				game.Type("tap ShopDialog OnBuyButtonClicked gems_1");
				Assert.True(game.Logged("Purchase of gems_1 failed: Unpaid"));
			}
		}

		[Fact]
		public void TheTopPanelOpensTheVipAndHappinessDialogs()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Give(game, 101100183, 30);
				game.Type("tap PlayerTopPanel Vip");
				Assert.NotNull(Open<VIPDialogView>(DialogConstants.VIPDialog).GetComponent<VIPDialogMediator>());
				game.Type("back");
				game.Get<HappinessModel>().HappinessInformation = new HappinessVO { TotalHappiness = 12, HappinessPercent = 0.5f };
				game.Type("tap PlayerTopPanel Happiness");
				Assert.NotNull(Open<HappinessDialogView>(DialogConstants.HappinessDialog).GetComponent<HappinessDialogMediator>());
			}
		}

		[Fact]
		public void ANewPlayersTutorialRunsToItsEndAndSavesItsProgress()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				int saves = 0;
				game.Get<SavePrefsToServerSignal>().AddListener(() => saves++);
				game.RunUntil(() => game.Logged("Tutorial advisor: teaching_newPlayer_welcome_desc"));
				game.Type("tap TutorialLayer OnAdvisorButtonClick false");
				Assert.True(game.Logged("Tutorial arrow at HeroCave"));
				game.Type("tap TutorialLayer OnAdvisorButtonClick false");
				Assert.Equal(1, saves);
				Assert.True(game.Get<TutorialModel>().IsTutorialCompleted(1));
				Assert.False(game.Get<TutorialModel>().IsTutorialActive);
			}
		}
	}
}
