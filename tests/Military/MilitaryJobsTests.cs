using System.Linq;
using com.elroria.warlands.gameplay.attackWarning.model;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using Xunit;

namespace Tests.Military
{
	/// <summary>
	/// The military jobs as a user does them in the started program, with typed lines and taps,
	/// against the stand-in's answers: the barracks' ring menu and the production dialog, the hero
	/// dialog, the attack warnings and the battle dialogs of a world map tile.
	/// </summary>
	public class MilitaryJobsTests
	{
		private const int Swordsman = 104100010;
		private const int WoundedSwordsman = 104200010;
		private const int Coins = 101100001;

		private static GameSession Start()
		{
			GameSession game = GameSession.StartInCastle();
			game.RunUntil(() => game.Logged("BattlesInfoNetworkResponseCommand"));
			return game;
		}

		/// <summary> A touch on the barracks (its place on the castle's grid), then a button of its ring menu. </summary>
		private static void RingMenu(GameSession game, string button)
		{
			Vector3 barracks = game.Get<IGameCameraProviderReader>().ActiveGameCamera.WorldToScreenPoint(CoordinatesHelper.GridToWorldPosition(new IntVector2(18, 2)));
			game.Type("touch " + (int)barracks.x + " " + (int)barracks.y);
			Tap(game, "LocationRingMenuPanel " + button);
		}

		/// <summary> A typed line, then frames until its screens and requests settle. </summary>
		private static void Tap(GameSession game, string line)
		{
			game.Type("tap " + line, 10);
		}

		/// <summary> Frames until the stand-in logged the text and the client took its answer. </summary>
		private static void Served(GameSession game, string text)
		{
			try { game.RunUntil(() => game.ServerLogged(text)); }
			catch (System.Exception) { lock (game.ServerLog) throw new System.Exception(string.Join("\n", game.ServerLog)); }
			EngineLoop.RunFrames(10);
		}

		private static AreaEntity Area(GameSession game)
		{
			return game.Get<IGameEntityModelReader>().OwnActiveArea;
		}

		private static MilitaryProductionModel Production(GameSession game)
		{
			return game.Get<MilitaryProductionModel>();
		}

		private static bool Open(string asset)
		{
			return Host.Taps.OpenScreens().Any(v => v.ScreenId.AssetId == asset);
		}

		[Fact]
		public void TheBarracksRingMenuOpensTheMilitaryDialogWhoseTabsFilterAndUnitInfoSwitch()
		{
			using (GameSession game = Start())
			{
				RingMenu(game, "RecruitUnits");
				Assert.True(Open("MilitaryProductionDialog"));
				Assert.Equal(MilitaryProductionType.Recruiting, Production(game).GetCurrentMilitaryProductionType());

				Tap(game, "MilitaryProductionDialog ToolRecruiting");
				Assert.Equal(MilitaryType.Tool, Production(game).GetCurrentMilitaryType());
				Tap(game, "MilitaryProductionDialog SoldierHealing");
				Assert.Equal(MilitaryProductionType.Healing, Production(game).GetCurrentMilitaryProductionType());
				Tap(game, "MilitaryProductionDialog SoldierRecruiting");
				int filter = game.Get<MilitaryItemNavigatorModel>().FilterIndex;
				Tap(game, "MilitaryProductionDialog FilterNext");
				Assert.NotEqual(filter, game.Get<MilitaryItemNavigatorModel>().FilterIndex);

				// The card's info: the unit's levels one after the other.
				Tap(game, "MilitaryProductionDialog Info");
				Assert.True(Open("MilitaryInfoDialog"));
				Tap(game, "MilitaryInfoDialog Next");
				Assert.True(game.Logged("tap: MilitaryInfoDialog/" + Swordsman + " Next"));
				Tap(game, "MilitaryInfoDialog Previous");
				Assert.True(game.Logged("tap: MilitaryInfoDialog/" + Swordsman + " Previous"));
			}
		}
			/// <summary> The recruiting dialog of the card: an amount typed in, then its button. </summary>
		private static void Order(GameSession game, string card, int amount, string button = "Recruit")
		{
			Tap(game, "MilitaryProductionDialog " + card);
			game.Type("type MilitaryProductionInfoDialog Amount " + amount);
			Tap(game, "MilitaryProductionInfoDialog " + button);
		}

		[Fact]
		public void RecruitingTakesTheUnitCostsAndAnOrderBeyondThemIsRefusedWhileTheHudSpeedsUpTheRunningOne()
		{
			using (GameSession game = Start())
			{
				PlayerEntity player = game.Get<IGameEntityModelReader>().OwnPlayer;
				double coins = player.GetValue(Coins);
				RingMenu(game, "RecruitUnits");
				Order(game, "RecruitCard(Clone)", 10);
				Served(game, "asks for 10 of " + Swordsman);
				game.RunUntil(() => player.GetValue(Coins) == coins - 100);
				var slot = Production(game).GetSelectedRecruitingSlotVO(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier);
				Assert.Equal(10, slot.TotalAmount);

				game.Type("SetSC 50");
				game.RunUntil(() => player.GetValue(Coins) == 50);
				Order(game, "RecruitCard(Clone)", 40);
				Served(game, "SOLDIER queue request refused, INSUFFICIENT_AMOUNT");
				Assert.Single(Production(game).GetRecruitingSlots(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));
				Assert.Equal(50, player.GetValue(Coins));

				// The running order's row in the HUD production panel: its button doubles it.
				game.Type("back");
				game.Type("SetHC 500");
				Tap(game, "HUDProductionPanel Skip");
				Served(game, "DOUBLE SOLDIER order");
				game.RunUntil(() => Production(game).GetSelectedRecruitingSlotVO(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier).TotalAmount == 20);
			}
		}

		/// <summary> The barracks' tool production slots let a tool order carry its amount. </summary>
		[Fact]
		public void TheBarracksProducesToolsInTheOrderedAmount()
		{
			using (GameSession game = Start())
			{
				RingMenu(game, "ProduceBooster");
				Assert.Equal(MilitaryType.Tool, Production(game).GetCurrentMilitaryType());
				Order(game, "RecruitCard(Clone)", 3);
				Served(game, "asks for 3 of 105100010 (TOOL)");
			}
		}

		/// <summary> The recruiting dialog's per-second refresh keeps its own unit when the production model's type changes meanwhile. </summary>
		[Fact]
		public void TheRecruitingDialogKeepsItsUnitOverItsRefresh()
		{
			using (GameSession game = Start())
			{
				RingMenu(game, "RecruitUnits");
				Tap(game, "MilitaryProductionDialog RecruitCard(Clone)");
				Production(game).SetCurrentMilitaryType(MilitaryType.Tool);
				EngineLoop.RunFrames(40);
				game.Type("type MilitaryProductionInfoDialog Amount 10");
				Tap(game, "MilitaryProductionInfoDialog Recruit");
				Served(game, "asks for 10 of " + Swordsman);
			}
		}

		/// <summary> A locked slot of the queue (past the barracks' two) is tapped: the stand-in sells it and the queue has three. </summary>
		[Fact]
		public void ALockedSlotOfTheQueueIsBought()
		{
			using (GameSession game = Start())
			{
				RingMenu(game, "RecruitUnits");
				Order(game, "RecruitCard(Clone)", 10);
				Served(game, "asks for 10 of " + Swordsman);
				Tap(game, "MilitaryProductionDialog Slot3");
				Served(game, "buys SOLDIER slot 3");
				game.RunUntil(() => Production(game).GetAvailableRecruitingSlotAmount(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier) == 3);
			}
		}

			[Fact]
		public void TheQueueCancelsSkipsAndDoublesItsOrdersAndTheHospitalHealsAndDismisses()
		{
			using (GameSession game = Start())
			{
				AreaEntity area = Area(game);
				RingMenu(game, "RecruitUnits");
				Order(game, "RecruitCard(Clone)", 10);
				Order(game, "RecruitCard(Clone)", 5);
				Served(game, "asks for 5 of " + Swordsman);
				game.RunUntil(() => Production(game).GetRecruitingSlots(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier).Count == 2);

				// The second order is cancelled after the confirmation, the first doubled, then skipped.
				Tap(game, "MilitaryProductionDialog Slot2");
				Tap(game, "MilitaryProductionDialog Cancel");
				Tap(game, "ConfirmationDialog general_yes_button");
				Served(game, "CANCEL SOLDIER order 2");
				Tap(game, "MilitaryProductionDialog Double");
				Served(game, "DOUBLE SOLDIER order 1");
				int soldiers = area.GetIntValue(Swordsman);
				Tap(game, "MilitaryProductionDialog Skip");
				Served(game, "SKIP SOLDIER order 1");
				game.RunUntil(() => area.GetIntValue(Swordsman) == soldiers + 20);
				Assert.Empty(Production(game).GetRecruitingSlots(KingdomType.MainKingdom, MilitaryProductionType.Recruiting, MilitaryType.Soldier));

				// The hospital: four of the twelve wounded healed by an order, the other eight and
				// the order at once with heal all; then the selected hero's fallen soldiers dismissed.
				Tap(game, "MilitaryProductionDialog SoldierHealing");
				Order(game, "HospitalCard(Clone)", 4, "Heal");
				Served(game, "asks for 4 of " + WoundedSwordsman);
				game.RunUntil(() => area.GetIntValue(WoundedSwordsman) == 8);
				soldiers = area.GetIntValue(Swordsman);
				Tap(game, "MilitaryProductionDialog HealAll");
				Served(game, "heals all wounded");
				game.RunUntil(() => area.GetIntValue(Swordsman) == soldiers + 12);
				game.Type("KillAll");
				game.RunUntil(() => area.GetIntValue(WoundedSwordsman) == 10);
				Tap(game, "MilitaryProductionDialog SoldierRecruiting");
				Tap(game, "MilitaryProductionDialog SoldierHealing");
				Tap(game, "MilitaryProductionDialog Dismiss");
				Served(game, "dismisses 10 of " + WoundedSwordsman);
				game.RunUntil(() => area.GetIntValue(WoundedSwordsman) == 0);
			}
		}

		[Fact]
		public void UnitsAreUpgradedNormallyOrInstantly()
		{
			using (GameSession game = Start())
			{
				PlayerEntity player = game.Get<IGameEntityModelReader>().OwnPlayer;
				RingMenu(game, "UpgradeUnits");
				Tap(game, "MilitaryProductionDialog " + Swordsman);
				Tap(game, "MilitaryUpgradeInfoDialog Upgrade");
				Served(game, "upgrades 106200000 to 106200001");
				game.RunUntil(() => Production(game).GetUpgradeItemVO(MilitaryType.Soldier) != null);
				Assert.Equal(106200000, Production(game).GetUpgradeItemVO(MilitaryType.Soldier).CurrentLevelId);

				// The running upgrade ends at once for gems; the soldier is at its next level.
				double gems = player.GetValue(101100000);
				Tap(game, "MilitaryUpgradeInfoDialog Instant");
				game.RunUntil(() => player.SoldierLevels.Contains(106200001));
				Assert.Null(Production(game).GetUpgradeItemVO(MilitaryType.Soldier));
				Assert.Equal(gems - 20, player.GetValue(101100000));
			}
		}
			[Fact]
		public void TheHeroDialogRenamesReskinsMovesUnitsSetsToolTiersAndBuysExperience()
		{
			using (GameSession game = Start())
			{
				HeroEntity hero = game.Get<IGameEntityModelReader>().OwnActiveArea.SelectedHero();
				HeroVO heroVO = game.Get<HeroModel>().FindWorldObject(hero.GameEntityToken.EntityId);
				RingMenu(game, "AssignUnits");
				Assert.True(Open("HeroOverviewDialog"));

				game.Type("type HeroOverviewDialog Name Ulric", 10);
				Served(game, "is now named Ulric");
				game.RunUntil(() => heroVO.Name == "Ulric");
				game.Type("type HeroOverviewDialog Name ", 10);
				game.RunUntil(() => game.Logged("ChangeHeroNameNetworkResponseCommand, status INVALID_HERO_NAME"));
				Assert.Equal("Ulric", heroVO.Name);

				Tap(game, "HeroOverviewDialog SelectSkin");
				Tap(game, "HeroOverviewDialog NextSkin");
				Tap(game, "HeroOverviewDialog ApplySkin");
				Served(game, "wears skin 110100002");
				game.RunUntil(() => heroVO.SkinID == 110100002);

				// Fifteen soldiers for the hero, then all of them back to the castle.
				Tap(game, "HeroOverviewDialog Item(Clone)");
				game.Type("type HeroOverviewDialog Quantity 15", 10);
				Served(game, "carries 15 of " + Swordsman);
				game.RunUntil(() => hero.GetIntValue(Swordsman) == 15);
				Tap(game, "HeroOverviewDialog MoveAllToCastle");
				Served(game, "carries 0 of " + Swordsman);
				game.RunUntil(() => hero.GetIntValue(Swordsman) == 0);

				Tap(game, "HeroOverviewDialog Tools");
				Tap(game, "HeroOverviewDialog Tier2");
				Served(game, "uses tool tiers True False True (DEFENSE)");
				game.RunUntil(() => heroVO.DefensiveToolStates != null && !heroVO.DefensiveToolStates[1]);

				int experience = hero.GetIntValue(101100012);
				Tap(game, "HeroOverviewDialog AddXp");
				Tap(game, "HeroBuyXPDialog packageButtonTemplate(Clone)");
				game.RunUntil(() => hero.GetIntValue(101100012) == experience + 500);
			}
		}

		/// <summary> The list's rows by name, in the order shown. </summary>
		private static string[] WarningRows()
		{
			var list = Object.FindObjectOfType<com.elroria.warlands.gameplay.attackWarning.view.AttackWarningDialogView>().GetComponentInChildren<com.elroria.warlands.uiWidgets.UIItemList>();
			return Enumerable.Range(0, list.NumOfElements()).Select(i => list.GetElementAt(i).name).ToArray();
		}

		[Fact]
		public void AnActiveShieldIsListedAfterTheOwnBattlesAndTheRebuiltListKeepsItsBuyButton()
		{
			using (GameSession game = Start())
			{
				// A shield of an hour (as the server's protection reply sets it) while the raid stands.
				Area(game).AttackProtectionTimeStamp = com.elroria.warlands.utils.TimeUtil.RealTimeSinceStartup + 3600;
				Tap(game, "AttackWarningButtonPanel Clicked");
				Assert.Equal(new[] { "subHeader(Clone)", "1", "attackProtection", "buyShieldOfPeaceButton(Clone)" }, WarningRows().Take(4));
				// Shown again from the history, the list is built anew with its buy button.
				Tap(game, "AttackWarningDialog BuyShieldOfPeace");
				game.Type("back", 10);
				Assert.Equal(new[] { "subHeader(Clone)", "1", "attackProtection", "buyShieldOfPeaceButton(Clone)" }, WarningRows().Take(4));
			}
		}

		[Fact]
		public void TheIncomingAttackIsListedAndLeadsToItsTileAndTheShieldFollowsTheServer()
		{
			using (GameSession game = Start())
			{
				AttackWarningModel warnings = game.Get<AttackWarningModel>();
				Assert.Equal(1, warnings.AmountDefensesOfOwnPlayer);
				Tap(game, "AttackWarningButtonPanel Clicked");
				Assert.True(Open("AttackWarningDialog"));
				game.RunUntil(() => game.Logged("(ResponseBattleInfoNetwork) -> BattleInfoNetworkResponseCommand, status OK"));

				// The entry of battle 1 closes the list and opens the world map on the battle's tile.
				var sentTo = new System.Collections.Generic.List<IntVector2>();
				game.Get<MoveWorldMapCameraToPositionSignal>().AddListener(sentTo.Add);
				Tap(game, "AttackWarningDialog 1");
				Assert.False(Open("AttackWarningDialog"));
				var scenes = game.Get<com.elroria.warlands.scenes.model.ISceneModelReader>();
				game.RunUntil(() => scenes.ActiveScene == com.elroria.warlands.scenes.enums.SceneEnum.Worldmap && !scenes.IsLoading && sentTo.Count > 0);
				Assert.Equal(new IntVector2(50, 50), Assert.Single(sentTo));

				// While the castle is attacked no shield is for sale; once the raid is fought and
				// leaves the map, it is bought and reaches the area.
				Tap(game, "AttackWarningButtonPanel Clicked");
				Tap(game, "AttackWarningDialog BuyShieldOfPeace");
				Tap(game, "ShieldOfPeaceDialog Buy");
				Assert.False(game.ServerLogged("shielded until"));
				game.Type("SkipPrep 50 50");
				game.RunUntil(() => warnings.AmountDefensesOfOwnPlayer == 0);
				Tap(game, "AttackWarningButtonPanel Clicked");
				Tap(game, "AttackWarningDialog BuyShieldOfPeace");
				Tap(game, "ShieldOfPeaceDialog Buy");
				game.RunUntil(() => Area(game).AttackProtectionTimeStamp > com.elroria.warlands.utils.TimeUtil.RealTimeSinceStartup + 3500);
				// The warning list, shown again from the history, lists the shield.
				game.RunUntil(() => Host.Taps.OpenScreens().Any(v => v.ScreenId.AssetId == "AttackWarningDialog" && v.GetComponentsInChildren<UnityEngine.UI.Button>().Any(b => b.name == "attackProtection")));
			}
		}
			/// <summary>
		/// The world map as its first view leaves it (the terrain's size, the index of the objects
		/// on their tiles), then the overview of the tile, as the map's ring menu opens it.
		/// </summary>
		private static void Overview(GameSession game, IntVector2 tile, int heroId, bool battles)
		{
			if (game.Get<ITerrainDataModelReader>().WorldSize.x == 0)
			{
				game.Get<TerrainDataModel>().Initialize(new WorldMapDefinition
				{
					WorldSize = new IntVector2(200, 200),
					FileSegmentSize = new IntVector2(50, 50),
					FileSegmentAmount = new IntVector2(4, 4),
					UsedTerrainTypes = new System.Collections.Generic.List<TerrainType>()
				});
				game.Get<WorldMapObjectModel>().Init(200, 200);
				foreach (HeroVO hero in game.Get<HeroModel>().GetWorldObjects(KingdomType.MainKingdom))
					game.Get<WorldMapObjectModel>().Update(hero.Identifier, hero.Position);
			}
			game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("BattleOverviewDialog", "Default"),
				new BattleOverviewDialogPropertiesVO { SelectedPosition = tile, BattleTabPreSelected = battles, HeroId = heroId }), DialogPriority.ForceForeground);
			EngineLoop.RunFrames(10);
		}

		[Fact]
		public void OnTheMapATilesHeroIsAttackedWithBoostersAndItsBattleSupportedWithExtraHeroes()
		{
			using (GameSession game = Start())
			{
				var heroes = game.Get<IGameEntityModelReader>().OwnHeroes;
				int attacker = game.Get<IGameEntityModelReader>().OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
				int supporter = heroes.First(h => h.GameEntityToken.EntityId != attacker).GameEntityToken.EntityId;

				// The foreign hero beside the castle: attacked with the second booster tier.
				Overview(game, new IntVector2(53, 50), attacker, false);
				Tap(game, "BattleOverviewDialog 6001/Attack");
				game.RunUntil(() => Open("BattleSetupDialog"));
				Tap(game, "BattleSetupDialog Booster2");
				Served(game, "uses tool tiers False True False (ATTACK)");
				Tap(game, "BattleSetupDialog AddHeroes");
				Tap(game, "BattleHeroDialog Confirm");
				Tap(game, "BattleSetupDialog Assault");
				Served(game, "hero " + attacker + " moves to");
				Served(game, "attacks HERO 6001");

				// Its battle is fought at once; the loot comes as a bubble over the hero (his figure
				// as the map's hero views hand it out), which the player pops.
				game.Get<HeroGameobjectCallbackSignal>().AddListener((hero, callback) => callback(new GameObject("Hero " + hero.ID)));
				game.Get<OpenPanelSignal>().Dispatch(new OpenPanelVO(new ScreenIdentifier("LootBubblePanel", "Default"), PanelLayerEnum.WorldAnchoredPanels));
				game.Type("SkipPrep 53 50");
				game.RunUntil(() => game.Logged("(ResponseLootBubblesNetwork) -> LootBubbleNetworkResponseCommand"));
				bool popped = false;
				game.Get<com.elroria.warlands.gameplay.lootBubbles.signals.LootBubblePoppedByClickingSignal>().AddListener(() => popped = true);
				Tap(game, "LootBubblePanel Bubble");
				Assert.True(popped);

				// The attack on the castle: the castle's second tier off, the other hero added, support.
				Overview(game, new IntVector2(50, 50), supporter, true);
				game.RunUntil(() => Host.Taps.OpenScreens().Any(v => v.GetComponentsInChildren<UnityEngine.UI.Button>().Any(b => b.name == "1")));
				Tap(game, "BattleOverviewDialog 1");
				Tap(game, "BattlePreparationDialog DefenderTool2");
				Served(game, "uses tool tiers True False True");
				Tap(game, "BattlePreparationDialog AddDefenders");
				Tap(game, "BattleHeroDialog Confirm");
				Tap(game, "BattlePreparationDialog Support");
				Served(game, "hero " + supporter + " moves to 50:50 against BATTLE 1");
				Served(game, "hero " + supporter + " supports the defence of battle 1");
			}
		}
	}
}
