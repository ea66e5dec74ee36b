/*
 * Each test starts the game in the castle and reaches screens by typed lines such as "tap <screen>
 * <control>", "back", "touch", "longtap" and "drag", or by dispatching OpenDialogSignal. It then
 * checks the dialog model, the views found in the scene, and lists filled by signal listeners.
 * Current reads the dialog model's current dialog, or null when none is open. OpenView finds a
 * view by its object name of the form asset/unique id, the form the tap log shows as
 * BottomMenuPanel/Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.buildings;
using com.elroria.warlands.commons.view.dialog.confirmation;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.alliance.signals.request;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.attackWarning.view;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.gameplay.location.view.UI.info;
using com.elroria.warlands.gameplay.paymentShop;
using com.elroria.warlands.gameplay.ranking;
using com.elroria.warlands.gameplay.reputation.enums;
using com.elroria.warlands.gameplay.reputation.signal;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiSystem.layers;
using com.elroria.warlands.uiWidgets;
using GameServerStub;
using strange.extensions.mediation.impl;
using UnityEngine;
using Tests.Player;
using Xunit;

namespace Tests.UI
{
	/// <summary>
	/// The screens as a user reaches them from host/ in the own castle: the confirmation dialog's
	/// buttons, the castle's menu and HUD buttons, each screen
	/// asset with its view, and the touches that EasyTouch reports to the input manager.
	/// </summary>
	public class ScreensTests
	{
		static OpenDialogVO Current(GameSession game)
		{
			return game.Get<IDialogModelReader>().CurrentDialog;
		}

		static T OpenView<T>(string asset) where T : View
		{
			// Single throws when no active view matches or when several do, so the test fails
			// instead of picking one.
			return UnityEngine.Object.FindObjectsOfType<T>().Single(v => v.gameObject.activeInHierarchy && v.name.StartsWith(asset + "/"));
		}

		[Fact]
		public void AConfirmationShowsItsButtonsWhichRunTheirCallbacksAndCloseIt()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var clicks = new List<string>();
				// The false on Again keeps the dialog open after its callback, as the checks after
				// the first tap show; Yes runs its callback and closes it.
				var buttons = new List<ConfirmationDialogButtonVO>
				{
					new ConfirmationDialogButtonVO("Again", new GenericEvent(() => clicks.Add("again")), false),
					new ConfirmationDialogButtonVO("Yes", new GenericEvent(() => clicks.Add("yes"))),
				};
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.ConfirmationDialog, "Test"),
					new ConfirmationDialogVO("Title", "Text", buttons)), DialogPriority.ForceForeground);
				game.RunUntil(() => UnityEngine.Object.FindObjectsOfType<ConfirmationDialogMediator>().Length == 1);

				// tap accepts the bare asset name or the asset with its unique id, as on the
				// second tap.
				game.Type("tap ConfirmationDialog Again");
				Assert.Equal(new[] { "again" }, clicks);
				Assert.Equal("Test", Current(game).Id.UniqueId);

				game.Type("tap ConfirmationDialog/Test yes");
				Assert.Equal(new[] { "again", "yes" }, clicks);
				Assert.Null(Current(game));

				// The quit question's OK quits.
				game.Type("back");
				game.Type("tap ConfirmationDialog general_ok_button");
				Assert.True(EngineLoop.QuitRequested);
			}
		}

		[Fact]
		public void TheCastleMenuAndHudButtonsOpenTheirScreens()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("tap BottomMenuPanel BuildMenu");
				// AssetId is the asset part of the id, without the unique id.
				Assert.Equal(DialogConstants.BuildMenuDialog, Current(game).Id.AssetId);
				Assert.NotNull(OpenView<BuildMenuDialogView>(DialogConstants.BuildMenuDialog).GetComponent<BuildMenuDialogMediator>());
				game.Type("back");

				game.Type("tap BottomMenuPanel Messages");
				Assert.Equal(DialogConstants.MessagesDialog, Current(game).Id.AssetId);
				game.Type("back");

				game.Type("tap BottomMenuPanel Ranking");
				Assert.NotNull(OpenView<RankingDialogView>(DialogConstants.RankingDialog).GetComponent<RankingDialogMediator>());
				game.Type("back");

				game.Type("tap AttackWarningButtonPanel Clicked");
				AttackWarningDialogView warnings = OpenView<AttackWarningDialogView>(DialogConstants.AttackWarningDialog);
				Assert.NotNull(warnings.GetComponent<AttackWarningDialogMediator>());
				// Its navigator has the three filters of its prefab.
				var navigator = ScreenTestHelper.Field<com.elroria.warlands.gameplay.attackWarning.component.ItemNavigatorComponent>(warnings, "itemNavigator");
				// Reads private fields by name through the helper; "categories" is cast to IList
				// only to count its entries.
				Assert.Equal(3, ScreenTestHelper.Field<System.Collections.IList>(navigator, "categories").Count);
				game.Type("back");
				Assert.Null(Current(game));

				var alliances = new List<int>();
				game.Get<OpenAllianceInfoDialogSignal>().AddListener((id, tab) => alliances.Add(id));
				game.Type("tap BottomMenuPanel Alliance");
				// The button dispatches the player's alliance id, which the server side derives as
				// its alliance id offset plus one.
				Assert.Equal(new[] { GameServerStandIn.AllianceIdOffset + 1 }, alliances);

				var reputations = new List<ReputationType>();
				game.Get<OpenReputationDialogSignal>().AddListener(reputations.Add);
				game.Type("tap PlayerTopPanel Honor");
				// The Honor button opens the reputation dialog with the Undefined type.
				Assert.Equal(new[] { ReputationType.Undefined }, reputations);

				var kingdoms = new List<KingdomType>();
				game.Get<SwitchSceneSignal>().AddListener(kingdoms.Add);
				game.Type("tap BottomMenuPanel WorldMap");
				Assert.Equal(new[] { KingdomType.MainKingdom }, kingdoms);

				game.Type("tap BottomMenuPanel Nothing");
				// A tap on a control that does not exist throws nothing; it logs the miss and
				// lists the controls it found.
				Assert.True(game.Logged("tap: BottomMenuPanel/Default has no control Nothing; controls: UI_OnWorldMapClicked"));
				game.Type("tap ShopDialog Open");
				// A tap on a screen that is not open is likewise only logged, with the open
				// screens listed.
				Assert.True(game.Logged("tap: no open screen ShopDialog; open screens: "));
			}
		}

		[Fact]
		public void TheBuildingInfoTheBattleHeroListAndTheAllianceTeaserRunThroughTheirMediators()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				OpenDialogSignal open = game.Get<OpenDialogSignal>();
				// The barracks' info, as the build menu opens it: level 1, a button to level 2.
				open.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.BuildingInfoDialog, "Default"), new BuildingInfoDialogPropertiesVO
				{
					SourceNodeVo = game.Get<BalancingXmlModel>().GetItemVO<BuildingItemXmlNodeVo>(102200090)
				}), DialogPriority.ForceForeground);
				game.Type("");
				BuildingInfoDialogView info = OpenView<BuildingInfoDialogView>(DialogConstants.BuildingInfoDialog);
				Assert.Equal("buildings_infoDialog_barracks_desc", ScreenTestHelper.Field<UILocalizeText>(info, "buildingDescription").GetCurrentKey());
				// At the first level there is no Left button to show.
				Assert.False(info.transform.Find("Left").gameObject.activeSelf);
				// Right moves forward one level; at that level Left shows and Right hides.
				game.Type("tap BuildingInfoDialog Right");
				Assert.True(info.transform.Find("Left").gameObject.activeSelf);
				Assert.False(info.transform.Find("Right").gameObject.activeSelf);
				game.Type("back");

				// The battle setup's hero list: the chosen heroes go back to the setup's properties.
				var setup = new BattleSetupDialogPropertiesVO();
				// The setup is opened under this id with its own properties object, the one whose
				// HeroIds the confirm fills.
				var setupId = new ScreenIdentifier("BattleSetupTest", "Default");
				open.Dispatch(new OpenDialogVO(setupId, setup), DialogPriority.ForceForeground);
				List<HeroEntity> heroes = game.Get<IGameEntityModelReader>().OwnHeroes;
				open.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.BattleHeroDialog, "Default"), new BattleHeroListDialogPropertiesVO
				{
					HeroesList = heroes.ConvertAll(h => new HeroVO(h.GameEntityToken.EntityId) { IsOwn = true, OffensiveToolStates = new bool[0] }),
					IsOffensiveBattle = true,
					PreviousScreenIdentifier = setupId
				}), DialogPriority.ForceForeground);
				game.Type("tap BattleHeroDialog Confirm");
				// Confirm returns to the screen named in PreviousScreenIdentifier.
				Assert.Equal(setupId, Current(game).Id);
				Assert.Contains(heroes[0].GameEntityToken.EntityId, setup.HeroIds);
				game.Type("back");

				// The teaser of the alliance's time missions leads to joining an alliance.
				open.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AllianceTeaserDialog)), DialogPriority.ForceForeground);
				game.Type("tap AllianceTeaserDialog JoinClick");
				Assert.Equal(DialogConstants.AllianceJoinDialog, Current(game).Id.AssetId);
				// The join dialog replaces the teaser instead of stacking on it, so the teaser is
				// not in history.
				Assert.False(game.Get<IDialogModelReader>().IsDialogInHistory(new ScreenIdentifier(DialogConstants.AllianceTeaserDialog)));
			}
		}

		[Fact]
		public void EachScreenAssetOpensWithItsView()
		{
			// Maps each asset name to the type name of its view, which often differs from the
			// asset name.
			var views = new Dictionary<string, string>
			{
				{ "TaxCollectionWidgetPanel", "TaxCollectionPanelView" }, { "TimeMissionDialog", "TimeMissionsDialogView" },
				{ "HeroCaveLvlUpDialog", "HeroCaveDialogView" }, { "HeroCaveChooseHeroDialog", "HeroSelectDialogView" },
				{ "HeroOverviewDialog", "HeroDialogView" }, { "MilitaryProductionInfoDialog", "RecruitingInfoDialogView" },
				{ "MilitaryUpgradeInfoDialog", "UpgradeInfoDialogView" }, { "BattleHeroDialog", "BattleHeroListDialogView" },
				{ "BackToCastleDialog", "WorldMapReturnToCastleDialogView" }, { "AllianceHelpPanel", "AlliancePanelView" },
				{ "ExtendedChatPanel", "ExtendedChatView" }, { "MessageCreateDialog", "MessageWriteDialogView" },
				{ "FactionSelectionDialog", "ChangeFactionDialogView" }, { "ShopDialog", "PaymentShopDialogView" },
				{ "CollectActivityChestDialog", "ActivityChestCollectDialogView" }, { "RateMeDialog", "RatingDialogView" },
				{ "SwitchAccountDialog", "AccountSwitchDialogView" }, { "SwitchAccountConfirmDialog", "AccountSwitchConfirmationDialogView" },
				{ "StatsPanel", "StatsView" }, { "ConfirmationDialog", "ConfirmationDialogView" },
				{ "BottomMenuPanel", "BottomMenuPanelView" }, { "AttackWarningButtonPanel", "AttackWarningButtonPanelView" },
			};
			using (GameSession game = GameSession.StartInCastle())
			{
				DialogLayerView layer = UnityEngine.Object.FindObjectOfType<DialogLayerView>();
				foreach (KeyValuePair<string, string> pair in views)
				{
					var id = new ScreenIdentifier(pair.Key, "ViewTest");
					try
					{
						layer.OpenScreen(id);
					}
					catch (Exception)
					{
						// A mediator without its screen's data; the view is there before it opens.
					}
					// The true includes inactive views; SingleOrDefault gives null when none is
					// found, and that fails the next assertion with the asset as its message.
					View view = layer.GetComponentsInChildren<View>(true).SingleOrDefault(v => v.name == id.ToString());
					Assert.True(view != null && view.GetType().Name == pair.Value, pair.Key);
					if (pair.Key == "ShopDialog")
					{
						// The parts of the project's own types, as the engine's serializer gives them.
						Assert.NotNull(view.transform.Find("primeTimerText").GetComponent<UILocalizeText>());
						Assert.NotNull(view.transform.Find("shopItemTemplate").GetComponent<BasicShopItemComponent>());
					}
					// Each screen is closed before the next opens, so the name lookup never sees
					// two.
					layer.CloseScreen(id);
				}
			}
		}

		[Fact]
		public void TouchesLongTapsAndDragsReachTheInputManager()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				IInputManager input = game.Get<IInputManager>();
				var touches = new List<string>();
				// The castle's own actions need its game camera; the camera state has none of these.
				input.State = InputManagerState.GameCameras;
				// ToString("F0") formats the position with no decimals, e.g. "(10, 20)", which is
				// the form the expected list uses.
				input.AddAction(ActionSet.GameCameras, Touches.TouchDown, g => touches.Add("down " + g.position.ToString("F0")));
				input.AddAction(ActionSet.GameCameras, Touches.LongTap, g => touches.Add("long " + g.position.ToString("F0")));
				input.SetDirty();
				// Input waits for the last request of the castle's entry.
				game.RunUntil(() => !game.Get<LockSystemModel>().HasLocks);

				game.Type("longtap 10 20");
				game.Type("drag 0 0 50 100");
				// The long tap records only "long". The drag records its start, then five even
				// steps of (10, 20), and the end point (50, 100) a second time.
				Assert.Equal(new[] { "long (10, 20)", "down (0, 0)", "down (10, 20)", "down (20, 40)", "down (30, 60)", "down (40, 80)", "down (50, 100)", "down (50, 100)" }, touches);
				// No touch is left down once the drag is over.
				Assert.Equal(0, EasyTouch.GetTouchCount());

				game.Type("touch x 1");
				// A coordinate that is not a number prints the usage line instead of touching.
				Assert.True(game.Logged("usage: touch x y"));
			}
		}
	}
}
