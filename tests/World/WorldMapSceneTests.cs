using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.kingdoms.controller;
using com.elroria.warlands.gameplay.kingdoms.enums;
using com.elroria.warlands.gameplay.kingdoms.view;
using com.elroria.warlands.gameplay.kingdoms.vo;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using UnityEngine;
using Xunit;

namespace Tests.World
{
	/// <summary>
	/// The world map's jobs in the started program against the stand-in's map: the player (1) has
	/// its castle (area 1001) at 50,50 with the heroes 2010 (selected) and 2011 at home, the
	/// neighbour's castle (area 1002) at 54,50, the NPC camp 5010 at 47,52, the outpost 6010 at
	/// 52,47, the treasure 7010 at 49,48 and the camp 5011 at 80,50. Tiles are touched where the
	/// map's camera shows them; a touched tile becomes the camera's middle.
	/// </summary>
	public class WorldMapSceneTests
	{
		static readonly IntVector2 Castle = new IntVector2(50, 50);
		const int Hero = 2010;

		static GameSession EnterTheMap()
		{
			GameSession game = GameSession.StartInCastle();
			game.Type("tap BottomMenuPanel WorldMap");
			ISceneModelReader scenes = game.Get<ISceneModelReader>();
			game.RunUntil(() => scenes.ActiveScene == SceneEnum.Worldmap && !scenes.IsLoading
				&& game.Get<OutpostModel>().GetWorldObject(KingdomType.MainKingdom, 6010) != null);
			return game;
		}

		/// <summary> A touch on the tile, where the camera shows it. </summary>
		static void Touch(GameSession game, int x, int y)
		{
			Vector3 point = Camera.main.WorldToScreenPoint(new IntVector2(x, y).HexCoordinateToUnityPosition(TilePositionType.Center));
			game.Type("touch " + Mathf.RoundToInt(point.x) + " " + Mathf.RoundToInt(point.y));
		}

		static string[] RingButtons()
		{
			return Object.FindObjectOfType<WorldMapRingMenuPanelView>().GetComponentsInChildren<UnityEngine.UI.Button>().Select(b => b.name).ToArray();
		}

		static IntVector2 CameraTile()
		{
			return WorldMapHelper.UnityPositionToHexCoordinate(Object.FindObjectOfType<WorldMapCameraView>().transform.position);
		}

		static HeroVO HeroOnMap(GameSession game)
		{
			return game.Get<IHeroModelReader>().GetWorldObject(KingdomType.MainKingdom, Hero);
		}

		static void WalkTo(GameSession game, int x, int y)
		{
			HeroVO hero = HeroOnMap(game);
			game.RunUntil(() => hero.Position == new IntVector2(x, y) && hero.Movement == null, 20000);
		}

		[Fact]
		public void TheMapOpensOnTheOwnCastleStreamsAsTheCameraGoesAndLeadsBackToTheCastle()
		{
			using (GameSession game = EnterTheMap())
			{
				// The first view's areas give the own castle, the view around it the rest.
				CastleModel castles = game.Get<CastleModel>();
				CastleVO own = castles.GetWorldObject(KingdomType.MainKingdom, 1001);
				Assert.True(own.IsOwn);
				Assert.Equal(Castle, own.Position);
				Assert.Equal(new IntVector2(54, 50), castles.GetWorldObject(KingdomType.MainKingdom, 1002).Position);
				Assert.NotNull(game.Get<VillainModel>().GetWorldObject(KingdomType.MainKingdom, 5010));
				Assert.Equal(new IntVector2(49, 48), game.Get<ITreasureModelReader>().GetWorldObject(KingdomType.MainKingdom, 7010).Position);
				Assert.Equal(Castle, CameraTile());
				Assert.Null(game.Get<VillainModel>().GetWorldObject(KingdomType.MainKingdom, 5011));

				// A full view of the own castle that the model does not hold (yet) makes it the own castle again.
				castles.RemoveWorldObject(KingdomType.MainKingdom, 1001);
				game.Get<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)DataMobileCommandNetwork.DataMobileCommandType.WorldMapCastlesFullView, new ResponseWorldMapCastlesFullViewNetwork
				{
					StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK },
					WorldMapObjects = new List<DataWorldMapCastlesFullViewNetwork> { new DataWorldMapCastlesFullViewNetwork { EntityId = 1001, OwnerId = 1, OwnerName = "", AllianceName = "",
						Type = new DataEntityTypeNetwork { Value = DataEntityTypeNetwork.DataEntityTypeType.AREA }, Position = new DataHexPointNetwork { MapId = 1, X = 50, Y = 50 },
						AreaStatus = new Gen.Com.Elroria.Warlands.Base.Data.DataAreaStatusNetwork(), ProtectionType = new Gen.Com.Elroria.Warlands.Base.Data.Area.DataAttackProtectionTypeNetwork() } }
				}.ToBytes()));
				Assert.True(castles.GetWorldObject(KingdomType.MainKingdom, 1001).IsOwn);

				// The camera goes east: the part of the map there streams in.
				game.Type("WorldMapMoveCamera 80 50");
				game.RunUntil(() => game.Get<VillainModel>().GetWorldObject(KingdomType.MainKingdom, 5011) != null);
				Assert.True(game.ServerLogged("view around 80,50: VILLAIN 5011"));

				// The indicator panel's castle button brings it back.
				game.Type("tap WorldMapIndicatorPanel OnCastleButtonClicked");
				Assert.Equal(Castle, CameraTile());

				// A drag moves the map with the finger (300 pixels: 8 tiles west), and the camera asks for what lies there.
				game.Type("drag 700 400 400 400");
				Assert.Equal(new IntVector2(58, 50), CameraTile());
				game.RunUntil(() => game.ServerLogged("view around 58,50"));

				Transform fog = Object.FindObjectOfType<WorldmapFogOfWarGoManager>().transform.Find("FogQuad");
				game.Type("ToggleFog");
				Assert.False(fog.gameObject.activeSelf);
				game.Type("ToggleFog");
				Assert.True(fog.gameObject.activeSelf);

				game.Type("tap BottomMenuPanel WorldMap");
				ISceneModelReader scenes = game.Get<ISceneModelReader>();
				game.RunUntil(() => scenes.ActiveScene == SceneEnum.Location && !scenes.IsLoading);
				Assert.Equal(SceneModeEnum.OwnCastle, scenes.SceneMode);
				Assert.Null(Object.FindObjectOfType<WorldMapViewEntryPoint>());
			}
		}

		[Fact]
		public void ATouchedTileOpensItsRingMenuAndTheTileInfoPreviewsWhatStandsOnIt()
		{
			using (GameSession game = EnterTheMap())
			{
				// The raider's attack on the castle (the stand-in's) stands on its tile.
				Touch(game, 50, 50);
				Assert.Equal(new[] { "TileInfo", "BattleOverview", "AssignUnits" }, RingButtons());
				// Its overview lists the raid; the battle's name plate (attacker against castle, their strengths) shows it.
				game.Type("tap WorldMapRingMenuPanel BattleOverview");
				game.RunUntil(() => game.Logged("ResponseBattleInfoNetwork"));
				Assert.Equal("BattleOverviewDialog", game.Get<IDialogModelReader>().CurrentDialog.Id.AssetId);
				Assert.False(game.Logged("Exception"));
				game.Type("back");
				Touch(game, 52, 50);
				Assert.Equal(new[] { "TileInfo", "Move", "Relocate" }, RingButtons());
				Assert.Equal(new IntVector2(52, 50), game.Get<WorldMapObjectModel>().LastCoordinatesClicked);

				Touch(game, 49, 48);
				Assert.Equal(new[] { "TileInfo", "Move", "Relocate" }, RingButtons());
				game.Type("tap WorldMapRingMenuPanel TileInfo");
				Assert.Equal("TileInfoDialog", game.Get<IDialogModelReader>().CurrentDialog.Id.AssetId);
				Transform preview = GameObject.Find("Camera3DToUI").transform.Find("Primary");
				game.RunUntil(() => preview.childCount > 0);
				Assert.StartsWith("Treasure", preview.GetChild(0).name);
			}
		}

		/// <summary> The raid's attacker info opens the profile of the raider's owner, a player without an account. </summary>
		[Fact]
		public void TheRaidsAttackerInfoShowsTheRaidersProfile()
		{
			using (GameSession game = EnterTheMap())
			{
				Touch(game, 50, 50);
				game.Type("tap WorldMapRingMenuPanel BattleOverview");
				game.RunUntil(() => game.Logged("ResponseBattleInfoNetwork"));
				game.Type("tap BattleOverviewDialog 1");
				game.Type("tap BattlePreparationDialog AttackerInfo");
				game.RunUntil(() => game.Logged("showing PlayerInfoDialog/5001"));
				Assert.Equal("Morgan", game.Get<GameEntityModel>().GetPlayer(5001).PlayerData.Name);
			}
		}

		/// <summary> The castle's name plate is hidden under the raid's plate while the raid stands, and shown again once it is fought. </summary>
		[Fact]
		public void TheRaidedCastlesNamePlateHidesDuringTheRaidAndShowsAfterIt()
		{
			using (GameSession game = EnterTheMap())
			{
				var panel = Object.FindObjectOfType<com.elroria.warlands.gameplay.nameplates.view.WorldMapObjectPanelView>();
				var plates = Tests.Player.ScreenTestHelper.Field<Dictionary<IntVector2, com.elroria.warlands.gameplay.nameplates.view.components.ObjectNameComponent>>(panel, "castles");
				Touch(game, 50, 50);
				game.Type("tap WorldMapRingMenuPanel BattleOverview");
				game.RunUntil(() => plates.ContainsKey(Castle) && panel.BattleIsSpawned(Castle));
				Assert.False(plates[Castle].gameObject.activeSelf);
				var battles = game.Get<com.elroria.warlands.gameplay.battles.BattleModel>();
				int raid;
				Assert.True(battles.IsCastleInBattle(1001, out raid));
				game.Type("SkipPrep 50 50");
				game.RunUntil(() => !battles.BattleExistsInModel(raid));
				Assert.True(plates[Castle].gameObject.activeSelf);
			}
		}

		[Fact]
		public void AHeroWalksOutIsSummonedHomeAndTheCastleMovesWithItsHeroes()
		{
			using (GameSession game = EnterTheMap())
			{
				var moving = new List<IntVector2>();
				game.Get<VisibleMovementsNetworkSignal>().AddListener(hero => moving.Add(hero.Movement.NextPosition));
				Touch(game, 52, 50);
				game.Type("tap WorldMapRingMenuPanel Move");
				WalkTo(game, 52, 50);
				Assert.Equal(new List<IntVector2> { new IntVector2(52, 50) }, moving);
				Assert.True(game.ServerLogged("hero 2010 arrived at 52,50"));

				// A castle under attack is not relocated: the raid is fought first and leaves the map.
				var battles = game.Get<com.elroria.warlands.gameplay.battles.BattleModel>();
				int raid;
				Assert.True(battles.IsCastleInBattle(1001, out raid));
				game.Type("SkipPrep 50 50");
				game.RunUntil(() => !battles.BattleExistsInModel(raid));

				// Relocating while a hero is out asks to summon the heroes home first.
				Touch(game, 52, 53);
				game.Type("tap WorldMapRingMenuPanel Relocate");
				game.Type("tap ConfirmationDialog/ReturnHeroes general_yes_button");
				WalkTo(game, 50, 50);

				Touch(game, 52, 53);
				game.Type("tap WorldMapRingMenuPanel Relocate");
				game.Type("tap RelocateCastleDialog ConfirmClicked");
				CastleVO own = game.Get<CastleModel>().GetWorldObject(KingdomType.MainKingdom, 1001);
				game.RunUntil(() => own.Position == new IntVector2(52, 53) && HeroOnMap(game).Position == own.Position);
				Assert.Contains(own.Identifier, game.Get<WorldMapObjectModel>().GetObjectsInPosition(own.Position));
				Assert.Null(game.Get<IDialogModelReader>().CurrentDialog);

				// A second relocation within the hour's cooldown is refused: the castle stays, the dialog says so.
				Touch(game, 54, 53);
				game.Type("tap WorldMapRingMenuPanel Relocate");
				game.Type("tap RelocateCastleDialog ConfirmClicked");
				game.RunUntil(() => game.Logged("showing ConfirmationDialog/" + (int)Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataStatusCodeNetwork.DataStatusCodeType.RELOCATION_FAILURE));
				Assert.Equal(new IntVector2(52, 53), own.Position);
			}
		}

		[Fact]
		public void TheOutpostIsOccupiedAndLeftAndTheNpcCampAttacked()
		{
			using (GameSession game = EnterTheMap())
			{
				OutpostVO outpost = game.Get<OutpostModel>().GetWorldObject(KingdomType.MainKingdom, 6010);
				Touch(game, 52, 47);
				// Its tile is blocked for a move: the undefended outpost is occupied.
				Assert.Equal(new[] { "TileInfo", "OccupyOutpost" }, RingButtons());
				game.Type("tap WorldMapRingMenuPanel OccupyOutpost");
				WalkTo(game, 52, 47);
				game.RunUntil(() => outpost.DefenderHeroId == Hero);

				// Walking away from it is asked first, and leaves it.
				Touch(game, 52, 50);
				game.Type("tap WorldMapRingMenuPanel Move");
				Assert.Equal("AbandonOutpostDialog", game.Get<IDialogModelReader>().CurrentDialog.Id.AssetId);
				game.Type("tap AbandonOutpostDialog Abandon");
				WalkTo(game, 52, 50);
				Assert.Equal(0, outpost.DefenderHeroId);

				var asked = new List<RequestGetPreBattleInfoNetwork>();
				game.Get<SendServerMessageSignal>().AddListener((type, message, lockCondition) => { if (message is RequestGetPreBattleInfoNetwork info) asked.Add(info); });
				NpcVO camp = game.Get<VillainModel>().GetWorldObject(KingdomType.MainKingdom, 5010);
				Touch(game, 47, 52);
				// The camp's strength comes with its selection.
				game.RunUntil(() => camp.BattleStrengthDefense == 25);
				game.Type("tap WorldMapRingMenuPanel Attack");
				game.RunUntil(() => game.Get<IDialogModelReader>().CurrentDialog != null && game.Get<IDialogModelReader>().CurrentDialog.Id.AssetId == "BattleSetupDialog");
				Assert.Equal(5010, Assert.Single(asked).DefEntityId);
				Assert.Equal(Hero, asked[0].AttHeroId);

				// The assault with the second hero added: both walk beside the camp; the battle starts on the
				// camp's tile when the first arrives, the second joins it, and it leaves the map when it is
				// fought, with loot for each.
				var battles = game.Get<com.elroria.warlands.gameplay.battles.BattleModel>();
				game.Type("tap BattleSetupDialog AddHeroes");
				game.Type("tap BattleHeroDialog Choose 2");
				game.Type("tap BattleHeroDialog Confirm");
				game.Type("tap BattleSetupDialog Assault");
				// The hero's update and his battle come as two messages.
				int fought = 0, joined = 0;
				game.RunUntil(() => HeroOnMap(game).IsInBattle && battles.IsHeroInBattle(Hero, out fought) && battles.IsHeroInBattle(2011, out joined), 20000);
				Assert.Equal(fought, joined);
				Assert.Equal(new IntVector2(47, 52), HeroOnMap(game).Position);
				bool popped = false;
				game.Get<com.elroria.warlands.gameplay.lootBubbles.signals.LootBubblePoppedByClickingSignal>().AddListener(() => popped = true);
				game.Type("SkipPrep 47 52");
				game.RunUntil(() => !battles.BattleExistsInModel(fought) && game.Log.Count(line => line.Contains("LootBubbleNetworkResponseCommand")) == 2);
				// The loot comes as a bubble over the hero's figure on the map, popped by a tap.
				game.Type("tap LootBubblePanel Bubble");
				Assert.True(popped);
			}
		}

		[Fact]
		public void TheNeighboursCastleIsVisitedAndItsMapShowsTheOwnHeroesAndLeadsHome()
		{
			using (GameSession game = EnterTheMap())
			{
				CastleVO neighbour = game.Get<CastleModel>().GetWorldObject(KingdomType.MainKingdom, 1002);
				Touch(game, 54, 50);
				game.RunUntil(() => neighbour.BattleStrengthDefense > 0);
				game.Type("tap WorldMapRingMenuPanel VistCastle");
				ISceneModelReader scenes = game.Get<ISceneModelReader>();
				IGameEntityModelReader entities = game.Get<IGameEntityModelReader>();
				game.RunUntil(() => scenes.ActiveScene == SceneEnum.Location && !scenes.IsLoading);
				Assert.Equal(SceneModeEnum.OtherCastle, scenes.SceneMode);
				Assert.Equal(1002, entities.ActiveArea.GameEntityToken.EntityId);
				Assert.Equal(2, entities.ActiveArea.ParentEntityToken.EntityId);
				game.RunUntil(() => game.Logged("showing VisitTopPanel"));

				// The map entered from there is the own area's: the own hero walks on it.
				game.Type("tap BottomMenuPanel WorldMap");
				game.RunUntil(() => scenes.ActiveScene == SceneEnum.Worldmap && !scenes.IsLoading && HeroOnMap(game) != null);
				Assert.Equal(1001, entities.ActiveArea.GameEntityToken.EntityId);
				Touch(game, 52, 50);
				game.Type("tap WorldMapRingMenuPanel Move");
				WalkTo(game, 52, 50);
				Assert.False(game.Logged("Exception"));
				game.Type("tap BottomMenuPanel WorldMap");
				game.RunUntil(() => scenes.ActiveScene == SceneEnum.Location && !scenes.IsLoading);
				Assert.Equal(SceneModeEnum.OwnCastle, scenes.SceneMode);
				Assert.Equal(1001, entities.ActiveArea.GameEntityToken.EntityId);
			}
		}

		[Fact]
		public void TheCheatsFindTheOutpostAndATreasureThatAHeroPicksUp()
		{
			using (GameSession game = EnterTheMap())
			{
				game.Type("FindOutpost 0");
				Assert.Equal(new IntVector2(52, 47), CameraTile());
				game.RunUntil(() => game.ServerLogged("view around 52,47"));
				game.Type("FindOutpost -1");
				Assert.Equal(new IntVector2(52, 47), CameraTile());

				ITreasureModelReader treasures = game.Get<ITreasureModelReader>();
				game.Type("FindTreasure");
				game.RunUntil(() => treasures.GetWorldObject(KingdomType.MainKingdom, 7011) != null);
				TreasureVO found = treasures.GetWorldObject(KingdomType.MainKingdom, 7011);
				Assert.Equal(new IntVector2(49, 49), found.Position);

				Touch(game, 49, 49);
				game.Type("tap WorldMapRingMenuPanel Move");
				game.RunUntil(() => treasures.GetWorldObject(KingdomType.MainKingdom, 7011) == null, 20000);
				Assert.Empty(game.Get<WorldMapObjectModel>().GetObjectsInPosition(found.Position).Where(o => o.Id == 7011));
				// The treasure's object goes too, once its collect animation has played.
				game.RunUntil(() => !Object.FindObjectOfType<TreasuresGameObjectContainer>().Treasures.Any(t => t.TreasureVO.Identifier.Id == 7011));
				// The other treasure stays.
				Assert.NotNull(treasures.GetWorldObject(KingdomType.MainKingdom, 7010));
			}
		}

		[Fact]
		public void TheKingdomChooserOffersTheFilteredKingdomsAndSwitchesToTheChosenOne()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var switched = new List<KingdomType>();
				game.Get<SwitchToKingdomSignal>().AddListener(switched.Add);
				var id = new ScreenIdentifier("KingdomChooseDialog", "Default");

				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(id, new KingdomChooseWindowPropertiesVO
				{
					KingdomChooseDialogType = KingdomChooseDialogType.AllKingdoms, EntryToIgnore = new List<KingdomType> { KingdomType.Limbo }
				}), DialogPriority.ForceForeground);
				EngineLoop.RunFrames(2);
				Assert.Equal(new[] { "MainKingdom", "IceKingdom", "SwampKingdom" }, KingdomButtons());
				game.Get<CloseDialogSignal>().Dispatch(id);
				EngineLoop.RunFrames(2);

				// The shield of peace's kingdom switch (from the attack warnings): only the kingdoms
				// where the player has an area, as the stand-in's player info lists them.
				game.Type("tap AttackWarningButtonPanel Clicked");
				game.Type("tap AttackWarningDialog OnBuyShieldOfPeaceClicked");
				game.Type("tap ShieldOfPeaceDialog KingdomButtonClicked");
				Assert.Equal(new[] { "MainKingdom" }, KingdomButtons());
				game.Type("tap KingdomChooseDialog MainKingdom");

				Assert.Equal(new List<KingdomType> { KingdomType.MainKingdom }, switched);
				Assert.Equal(KingdomType.MainKingdom, game.Get<com.elroria.warlands.gameplay.kingdoms.model.KingdomModel>().SwitchedToKingdomType);
				Assert.Equal("ShieldOfPeaceDialog", game.Get<IDialogModelReader>().CurrentDialog.Id.AssetId);
			}
		}

		static string[] KingdomButtons()
		{
			return Object.FindObjectOfType<KingdomChooseDialogView>().GetComponentsInChildren<UnityEngine.UI.Button>().Select(b => b.name).ToArray();
		}
	}
}
