using System.Linq;
using com.elroria.warlands.gameplay.factions.view;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.happiness;
using com.elroria.warlands.gameplay.paymentShop;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.view;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.gameplay.specialEvents.resourceTrader;
using com.elroria.warlands.gameplay.vip;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.privateOfferSystem.enums;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.specialEventSystem.enums;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.View;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiSystem;
using GameServerStub;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using strange.extensions.mediation.impl;
using UnityEngine;
using Xunit;
using EventType = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DataSpecialEventType;

namespace Tests.Progress
{
	/// <summary>
	/// The progress and offer jobs as a user does them from host/ in the own castle, against the
	/// stand-in's pushes and answers.
	/// </summary>
	public class ProgressJobsTests
	{
		static T Open<T>(string asset) where T : View
		{
			// Only views active in the hierarchy count, and the object's name must start with the
			// asset id followed by a slash. Single throws when no view or more than one view
			// matches, so the test also fails if the same screen is open twice.
			return Object.FindObjectsOfType<T>().Single(v => v.gameObject.activeInHierarchy && v.name.StartsWith(asset + "/"));
		}

		static string Current(GameSession game)
		{
			// The dialog model's view is used rather than the scene, so null means no dialog is
			// current; several tests assert null to show that a tap closed the last dialog.
			OpenDialogVO current = game.Get<IDialogModelReader>().CurrentDialog;
			return current == null ? null : current.Id.AssetId;
		}

		static void RunUntilOpen(GameSession game, string asset)
		{
			// Polls Current on every frame, so it returns only once the given asset is the topmost
			// dialog, not merely one that is open somewhere.
			game.RunUntil(() => Current(game) == asset);
		}

		static int Own(GameSession game, int itemId)
		{
			GameEntityModel entities = game.Get<GameEntityModel>();
			// Ids up to GameServerStandIn.Coins, plus the Xp id, are read from the player entity;
			// every other id is read from the own active area. For example, Wood goes to the area
			// and Xp to the player.
			return itemId <= GameServerStandIn.Coins || itemId == GameServerStandIn.Xp ? entities.OwnPlayer.GetIntValue(itemId) : entities.OwnActiveArea.GetIntValue(itemId);
		}

		[Fact]
		public void TheDailyLoginBonusIsShownAtLoginAndForTheNextDay()
		{
			using (GameSession game = GameSession.StartInCastle(false))
			{
				RunUntilOpen(game, DialogConstants.DailyLoginBonusDialog);
				// The bonus is already on the account while its dialog is still showing, because
				// this check comes before CollectRewards is tapped.
				Assert.Equal(2100, Own(game, GameServerStandIn.Coins));
				game.Type("tap DailyLoginBonusDialog CollectRewards");
				Assert.Null(Current(game));
				Assert.True(game.Logged("Toast: "));

				// A day later the next day's bonus (wood) comes with its pop-up.
				game.Type("ResetDailyLoginTimestamp 1");
				RunUntilOpen(game, DialogConstants.DailyLoginBonusDialog);
				// The day-two reward is wood, so Own reads it from the area rather than the
				// player.
				Assert.Equal(1200, Own(game, GameServerStandIn.Wood));
				Assert.True(game.ServerLogged("daily login bonus of day 2"));
			}
		}

		[Fact]
		public void TheQuestBookShowsTheQuestWhoseRewardIsCollectedOnceCompleted()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				QuestBookPanelView questBook = Open<QuestBookPanelView>(PanelConstants.QuestBookPanel);
				// progressText is a private field of the quest book view, so it is read through
				// reflection.
				Assert.Equal("1/2", ScreenField<UnityEngine.UI.Text>(questBook, "progressText").text);

				game.Type("CompleteQuest " + GameServerStandIn.BuildFarmQuest);
				RunUntilOpen(game, DialogConstants.QuestCompletedDialog);
				// A further update of the completed quest announces it no second time.
				game.Type("CompleteQuest " + GameServerStandIn.BuildFarmQuest);
				// Waiting for the second cheat line to be logged makes sure the repeated
				// completion was handled before the single QuestComplete sound is asserted;
				// without this wait, the check could pass before the second update arrives.
				game.RunUntil(() => game.Log.Count(line => line.StartsWith("Cheat completeQuest")) == 2);
				Assert.Single(game.Log, line => line.Contains("plays QuestComplete"));
				game.Type("tap QuestCompletedDialog Collect");
				QuestModel quests = game.Get<QuestModel>();
				// Collect only sends a request, so the test waits until the quest model shows
				// COLLECTED before it reads the rewards.
				game.RunUntil(() => quests.GetQuest(GameServerStandIn.BuildFarmQuest).State == DataQuestStateNetwork.DataQuestStateType.COLLECTED);
				Assert.Equal(1100, Own(game, GameServerStandIn.Wood));
				Assert.Equal(100, Own(game, GameServerStandIn.Xp));
				// After its reward is taken, the quest is no longer shown as the recommended one.
				Assert.False(ScreenField<GameObject>(questBook, "recommendedQuest").activeSelf);
			}
		}

		[Fact]
		public void WhatCompletesOnTheWorldMapWaitsForTheCastleWhoseCampsStillOpenTheirEvents()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				ISceneModelReader scenes = game.Get<ISceneModelReader>();
				game.Type("tap BottomMenuPanel WorldMap");
				game.RunUntil(() => scenes.ActiveScene == SceneEnum.Worldmap && !scenes.IsLoading);
				game.Type("CompleteQuest " + GameServerStandIn.BuildFarmQuest);
				// The test waits for the cheat to be logged so that the null check below proves no
				// dialog opened on the world map, rather than running before the completion
				// arrived.
				game.RunUntil(() => game.Logged("Cheat completeQuest"));
				Assert.Null(Current(game));

				game.Type("tap BottomMenuPanel WorldMap");
				RunUntilOpen(game, DialogConstants.QuestCompletedDialog);
				// The same WorldMap button takes the player back to the castle, and the held-back
				// completion dialog appears there.
				Assert.Equal(SceneEnum.Location, scenes.ActiveScene);
				game.Type("tap QuestCompletedDialog Collect");
				game.RunUntil(() => Current(game) == DialogConstants.PlayerLevelUpDialog);
				game.Type("back");
				game.Type("touch 741 432");
				// The screen point is the same one that opens the resource trader in the trader
				// test, so the camp still answers a touch after the dialogs have closed.
				Assert.Equal(DialogConstants.ResourceTrader, Current(game));
			}
		}

		static T ScreenField<T>(Component view, string field)
		{
			// Only non-public instance fields are searched. A wrong name makes GetField return
			// null, and GetValue on that null throws a NullReferenceException.
			return (T)view.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
		}

		[Fact]
		public void TheActivityChestClaimsOneStepAfterTheOther()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				IDailyActivitiesModel activities = game.Get<IDailyActivitiesModel>();
				game.Type("tap QuestBookPanel DailyActivityChest");
				Assert.Equal(DialogConstants.ClaimRewardDialog, Current(game));
				game.Type("tap ClaimRewardDialog Collect");
				// Each collect advances the last collected step by one. In this test, step 1
				// brings the wood to 1300 and step 2 brings the coins to 2600.
				game.RunUntil(() => activities.GetLastCollectedRewardStep() == 1);
				Assert.Equal(1300, Own(game, GameServerStandIn.Wood));

				game.Type("tap QuestBookPanel DailyActivityChest");
				game.Type("tap ClaimRewardDialog Collect");
				game.RunUntil(() => activities.GetLastCollectedRewardStep() == 2);
				Assert.Equal(2600, Own(game, GameServerStandIn.Coins));
			}
		}

		[Fact]
		public void AFactionChangeIsSentOnlyOnceConfirmedAndAgainOnlyOnceTheCooldownIsReset()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("ChangeFaction");
				ChangeFactionDialogView dialog = Open<ChangeFactionDialogView>(DialogConstants.FactionSelectionDialog);
				// Only selectors that carry a Toggle are counted, and they are sorted by name so
				// the assertion does not depend on the dialog's layout order.
				Assert.Equal(new[] { "Bear", "Dragon", "Lion" }, dialog.GetComponentsInChildren<FactionUISelector>().Where(s => s.GetComponent<UnityEngine.UI.Toggle>() != null).Select(s => s.name).OrderBy(n => n));

				game.Type("tap FactionSelectionDialog Bear");
				game.Type("tap FactionSelectionDialog chooseFaction");
				game.Type("tap ConfirmationDialog general_cancel_button");
				Assert.Equal(DialogConstants.FactionSelectionDialog, Current(game));
				// Cancelling the confirmation sends nothing to the server and leaves the selection
				// dialog current.
				Assert.False(game.ServerLogged("faction change"));

				game.Type("tap FactionSelectionDialog Bear");
				game.Type("tap FactionSelectionDialog chooseFaction");
				game.Type("tap ConfirmationDialog general_yes_button");
				GameEntityModel entities = game.Get<GameEntityModel>();
				game.RunUntil(() => entities.OwnPlayer.PlayerData.FactionId == (int)FactionEnum.Bear);
				Assert.Null(Current(game));
				Assert.True(game.Logged("Tutorial advisor: teaching_welcomeFaction_bear"));

				// A new login during the cooldown: the player's data carries it, so the button stays hidden and a tap on it does nothing.
				game.Type("pause");
				// The connection is dropped between pause and resume, which makes the client log
				// in again.
				game.Get<ILohmClient>().Disconnect(true);
				game.Type("resume");
				// The splash is hidden once at the first start and once more when the re-login
				// finishes, so a count of two means the new player data has arrived.
				game.RunUntil(() => game.Log.FindAll(line => line == "Loading screen: Splash hidden").Count == 2);
				game.Type("ChangeFaction");
				dialog = Open<ChangeFactionDialogView>(DialogConstants.FactionSelectionDialog);
				Assert.False(ScreenField<UnityEngine.UI.Button>(dialog, "chooseFaction").gameObject.activeSelf);
				game.Type("tap FactionSelectionDialog Lion");
				game.Type("tap FactionSelectionDialog chooseFaction");
				Assert.Equal(DialogConstants.FactionSelectionDialog, Current(game));

				game.Type("back");
				game.Type("FactionCooldownReset");
				// The test waits for the cheat's confirmation in the log before reopening the
				// dialog; otherwise the button could still be hidden.
				game.RunUntil(() => game.Logged("Cheat factionCooldownReset: faction change cooldown reset"));
				game.Type("ChangeFaction");
				Assert.True(ScreenField<UnityEngine.UI.Button>(Open<ChangeFactionDialogView>(DialogConstants.FactionSelectionDialog), "chooseFaction").gameObject.activeSelf);
				game.Type("tap FactionSelectionDialog Lion");
				game.Type("tap FactionSelectionDialog chooseFaction");
				game.Type("tap ConfirmationDialog general_yes_button");
				game.RunUntil(() => entities.OwnPlayer.PlayerData.FactionId == (int)FactionEnum.Lion);
			}
		}

		[Fact]
		public void OffersOfTheOfferCheckAreAcceptedWithTheirRewardOrDeclined()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				PrivateOfferModel offers = game.Get<PrivateOfferModel>();
				game.Type("OfferInfo");
				RunUntilOpen(game, "PrivateOfferDialog");
				game.Type("tap PrivateOfferDialog Accept");
				RunUntilOpen(game, DialogConstants.RewardDialog);
				// Accepting the offer changes both gems and wood, and the reward dialog shows
				// before it is collected.
				Assert.Equal(450, Own(game, GameServerStandIn.Gems));
				Assert.Equal(1500, Own(game, GameServerStandIn.Wood));
				game.Type("tap RewardDialog Collect");
				Assert.Null(Current(game));

				// The next check starts the offer's next iteration, which is declined.
				game.Type("OfferInfo");
				RunUntilOpen(game, "PrivateOfferDialog");
				game.Type("tap PrivateOfferDialog Reject");
				game.RunUntil(() => offers[GameServerStandIn.GoldOffer].State == PrivateOfferState.OfferRejected);
				// The offer model is indexed by offer id. The second OfferInfo started iteration
				// 2, and that iteration is the one rejected.
				Assert.Equal(2, offers[GameServerStandIn.GoldOffer].Iteration);
			}
		}

		[Fact]
		public void TheRatingOfferIsReadyWhenItsTimeRunsOutAndALowRatingSendsFeedback()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// A one-second pending time lets the rating offer run out while the test is
				// running.
				game.Server.OfferPendingSeconds = 1;
				game.Type("OfferInfo");
				RunUntilOpen(game, "PrivateOfferDialog");
				game.Type("back");

				// The pending rating's time runs out: the server's answer restarts its timer as ready.
				RunUntilOpen(game, DialogConstants.RateMeDialog);
				Assert.True(game.ServerLogged("offer 5002 of player 1: state 40, 86400 s left"));
				// The range leaves room for the seconds that pass between the server's
				// 86400-second answer and this read.
				Assert.InRange(game.Get<PrivateOfferModel>()[GameServerStandIn.RatingOffer].RemainingTime, 86000, 86400);

				// Submit waits for a star, and send for a text.
				game.Type("tap RateMeDialog submitButton");
				Assert.Equal(DialogConstants.RateMeDialog, Current(game));
				game.Type("tap RateMeDialog Star2");
				game.Type("tap RateMeDialog submitButton");
				// With one star chosen, submit leads to the feedback dialog instead of staying on
				// the rating dialog.
				Assert.Equal(DialogConstants.FeedbackDialog, Current(game));
				game.Type("tap FeedbackDialog sendButton");
				Assert.Equal(DialogConstants.FeedbackDialog, Current(game));
				game.Type("type FeedbackDialog bodyInputText More towers, please");
				game.Type("tap FeedbackDialog sendButton");
				Assert.Equal(DialogConstants.ConfirmationDialog, Current(game));
				// The typed feedback text appears in the client's log under that label.
				Assert.True(game.Logged("Gamestate_name: More towers, please"));
				game.RunUntil(() => game.ServerLogged("offer 5002 Reward of player 1: OK"));
			}
		}

		[Fact]
		public void TheEventCampsAndTheEventStreamOpenTheirEvents()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// The points event's camp, then its points.
				game.Type("touch 640 504");
				Assert.Equal(DialogConstants.PointsEventDialog, Current(game));
				// A mediator on the view shows that the dialog was wired to its logic, not just
				// instantiated.
				Assert.NotNull(Open<PointsEventDialogView>(DialogConstants.PointsEventDialog).GetComponent<PointsEventDialogMediator>());
				game.Type("PointsEventAdd 60");
				PointsEventVO pointsEvent;
				// The points arrive from the server, so the test polls the event model until it
				// reports 60.
				game.RunUntil(() => game.Get<PointsEventModel>().TryGetEventVO(EventType.POINTS_EVENT_DAILY, out pointsEvent) && pointsEvent.Points == 60);
				game.Type("back");

				game.Type("tap QuestBookPanel EventStream");
				Assert.Equal(new[] { "ACTIVITY_CHEST", "POINTS_EVENT_DAILY", "RESOURCE_TRADER" },
					Object.FindObjectsOfType<EventStreamListItem>().Where(item => item.gameObject.activeInHierarchy && item.Name != null).Select(item => item.Name).OrderBy(n => n));
				game.Type("tap EventStreamDialog EventButtonClicked ACTIVITY_CHEST");
				Assert.Equal(GameServerStandIn.ActivityChest, Open<ActivityChestCollectDialogView>(DialogConstants.CollectActivityChestDialog).Chest.Id);
				game.Type("back");
				game.Type("tap EventStreamDialog EventButtonClicked RESOURCE_TRADER");
				Assert.Equal(DialogConstants.ResourceTrader, Current(game));
			}
		}

		/// <summary>
		/// The time challenge's entry tapped when no offer for it is valid (it ran out) opens
		/// nothing and leaves the stream open.
		/// </summary>
		[Fact]
		public void ATimeChallengeEntryWithoutAValidOfferOpensNothing()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("tap QuestBookPanel EventStream");
				game.Type("tap EventStreamDialog EventButtonClicked " + EventStreamType.TimeChallenge);
				Assert.Equal(DialogConstants.EventStreamDialog, Current(game));
				// Besides leaving the stream current, no exception may be logged while the tap
				// finds no valid offer.
				Assert.False(game.Logged("Exception"));
			}
		}

		/// <summary>
		/// The event stream's chest: collected before it is ready it is refused; once ready its
		/// rewards arrive and are shown, and its follow-up chest runs.
		/// </summary>
		[Fact]
		public void TheActivityChestIsCollectedOnceReadyAndTheNextOneRuns()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				int coins = Own(game, GameServerStandIn.Coins);
				game.Type("tap QuestBookPanel EventStream");
				game.Type("tap EventStreamDialog EventButtonClicked ACTIVITY_CHEST");
				game.Type("tap CollectActivityChestDialog Collect");
				// A chest that is not ready yet is refused by the server with
				// INVALID_REQUEST_SETUP, and the client logs that status.
				game.RunUntil(() => game.Logged("CollectActivityChestResponseCommand, status INVALID_REQUEST_SETUP"));

				game.Type("SetActivityChest " + GameServerStandIn.ActivityChest);
				game.Type("SkipChestTime 3600");
				game.RunUntil(() => game.Logged("activity chest ready in 0 s"));
				game.Type("tap CollectActivityChestDialog Collect");
				RunUntilOpen(game, DialogConstants.RewardDialog);
				Assert.Equal(coins + 200, Own(game, GameServerStandIn.Coins));
				// The reward raised the coins by 200, and the provider already holds the follow-up
				// chest's id.
				Assert.Equal(134100002, game.Get<EventStreamProvider>().ActivityChestXmlId);
				game.Type("tap RewardDialog Collect");
				// Once the reward dialog is closed, the collect dialog shows the follow-up chest
				// rather than the collected one.
				Assert.Equal(134100002, Open<ActivityChestCollectDialogView>(DialogConstants.CollectActivityChestDialog).Chest.Id);
			}
		}

		[Fact]
		public void TheTradersPackAndTheCastleRefillAreBoughtForGems()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("touch 741 432");
				Assert.Equal(DialogConstants.ResourceTrader, Current(game));
				game.Type("tap ResourceTrader 132100001");
				game.RunUntil(() => Own(game, GameServerStandIn.Wood) == 1500);
				// The pack adds wood and costs 5 gems: 500 − 5 = 495, with 500 being the gem count
				// the shop test shows at the start.
				Assert.Equal(495, Own(game, GameServerStandIn.Gems));

				// The free storage: 3500 wood, 4200 stone and 4400 food at 0.01, 0.02 and 0.05 gems.
				game.Type("tap ResourceTrader Refill");
				// The cost is 3500 × 0.01 + 4200 × 0.02 + 4400 × 0.05 = 35 + 84 + 220 = 339 gems.
				Assert.Equal("339", Open<CastleRefillPackPurchaseDialogView>(DialogConstants.ResourceFillUp).CostText.text);
				game.Type("tap ResourceFillUp Buy");
				game.RunUntil(() => Own(game, GameServerStandIn.Wood) == 5000);
				// After the refill, the gems are 495 − 339 = 156, and the wood is 1500 + 3500 =
				// 5000.
				Assert.Equal(156, Own(game, GameServerStandIn.Gems));
				Assert.Equal(DialogConstants.ResourceTrader, Current(game));
			}
		}

		[Fact]
		public void ASpendBeyondWhatThePlayerHasOffersTheTraderOrTheShop()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// Resources: the repair of the farm (its ring menu) offers the running trader.
				game.Type("SetAll 0");
				// SetAll 0 reaches the client asynchronously, so the test waits for the wood to
				// read zero before trying the repair.
				game.RunUntil(() => Own(game, GameServerStandIn.Wood) == 0);
				game.Type("touch 160 520");
				game.Type("tap LocationRingMenuPanel ButtonClicked Repair");
				game.Type("tap ConfirmationDialog buildings_repair_repair_button");
				Assert.Equal(DialogConstants.ConfirmationDialog, Current(game));
				game.Type("tap ConfirmationDialog resources_notEnoughResources_resourceMerchant_button");
				Assert.Equal(DialogConstants.ResourceTrader, Current(game));
				// Lacking resources, the repair only offers the trader, and no repair request
				// reaches the server.
				Assert.False(game.ServerLogged("request 25 (RepairBuilding)"));

				// Gems: the trader's pack offers the shop.
				game.Type("SetHC 0");
				game.RunUntil(() => Own(game, GameServerStandIn.Gems) == 0);
				game.Type("tap ResourceTrader 132100001");
				game.Type("tap ConfirmationDialog shop_notEnoughGemsDialog_addGems_button");
				Assert.Equal(DialogConstants.ShopDialog, Current(game));
				// Lacking gems, the trader's pack only offers the shop, and no trader-pack request
				// reaches the server.
				Assert.False(game.ServerLogged("trader pack"));
			}
		}

		[Fact]
		public void TheShopListsTheServersPackagesABuyEndsUnpaidAndAPrimeTimeIsShown()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("tap PrimeTimePanel Clicked");
				Assert.Equal(DialogConstants.ShopDialog, Current(game));
				// Two active shop items correspond to the packages the server lists.
				Assert.Equal(2, Object.FindObjectsOfType<BasicShopItemComponent>().Count(item => item.gameObject.activeInHierarchy));
				game.Type("tap ShopDialog OnBuyButtonClicked gems_1");
				Assert.True(game.Logged("Purchase of gems_1 failed: Unpaid"));
				// The failed purchase leaves the gem count unchanged.
				Assert.Equal(500, Own(game, GameServerStandIn.Gems));

				// A prime time that starts while the shop shows its prices: its dialog, and the bonus.
				game.Type("PPTStart 3600 50");
				RunUntilOpen(game, DialogConstants.PrimeTimeDialog);
				// Once the prime time has started, the shop model reports the changed amount for
				// gems_1.
				Assert.Equal(150, ((PaymentPackageVO)game.Get<ShopModel>()["gems_1"]).HardCurrency);
			}
		}

		[Fact]
		public void TheTopPanelOpensTheVipAndHappinessDialogs()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("tap PlayerTopPanel Vip");
				VIPDialogView vip = Open<VIPDialogView>(DialogConstants.VIPDialog);
				Assert.NotNull(vip.GetComponent<VIPDialogMediator>());
				// The VIP dialog builds one level component for each of the three levels it shows.
				Assert.Equal(3, vip.GetComponentsInChildren<VipLevelComponent>().Length);
				game.Type("back");
				game.Type("tap PlayerTopPanel Happiness");
				Assert.NotNull(Open<HappinessDialogView>(DialogConstants.HappinessDialog).GetComponent<HappinessDialogMediator>());
			}
		}

		/// <summary> The stand-in refuses a quest that its balancing lacks and points that are no number. </summary>
		[Fact]
		public void TheCheatsRefuseAnUnknownQuestAndAWordForPoints()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("CompleteQuest 999");
				game.RunUntil(() => game.Logged("Cheat completeQuest: usage"));
				// The unknown quest only yields a usage line and does not enter the quest model.
				Assert.Null(game.Get<QuestModel>().GetQuest(999));
				game.Type("PointsEventAdd sixty");
				game.RunUntil(() => game.Logged("Cheat triggerPointsEventTask: usage"));
				PointsEventVO pointsEvent;
				Assert.True(game.Get<PointsEventModel>().TryGetEventVO(EventType.POINTS_EVENT_DAILY, out pointsEvent));
				// A word instead of a number is refused in the same way, so the daily points event
				// keeps 0 points.
				Assert.Equal(0, pointsEvent.Points);
			}
		}

		[Fact]
		public void ANewPlayersTutorialRunsToItsEndAndFinishesItsHiddenQuest()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.RunUntil(() => game.Logged("Tutorial advisor: teaching_newPlayer_welcome_desc"));
				game.Type("tap TutorialLayer OnAdvisorButtonClick false");
				// The first advisor tap points the tutorial arrow at the hero cave.
				Assert.True(game.Logged("Tutorial arrow at HeroCave"));
				// The castle camera zooms out, so that the hero cave shows.
				game.RunUntil(() => game.Logged("LocationCamera: camera at") && game.Logged(", zoom 40.0"));
				game.Type("tap TutorialLayer OnAdvisorButtonClick false");
				// The second advisor tap completes tutorial 1, after which the hidden tutorial
				// quest is collected and credits its coins.
				Assert.True(game.Get<TutorialModel>().IsTutorialCompleted(1));
				QuestModel quests = game.Get<QuestModel>();
				game.RunUntil(() => quests.GetQuest(GameServerStandIn.TutorialQuest).State == DataQuestStateNetwork.DataQuestStateType.COLLECTED);
				Assert.Equal(2200, Own(game, GameServerStandIn.Coins));
				// The test ends only after the client has saved its player prefs and the server
				// has answered OK.
				game.RunUntil(() => game.Logged("(ResponseSavePlayerPrefsNetwork) -> SavePrefsToServerResponseCommand, status OK"));
			}
		}
	}
}
