/*
 * Starts the root Strange context in the engine loop, gives the own player an area, fills it with
 * buildings or fortifications, and opens the location view through LocationViewEntryPoint. The
 * tests then check the game objects its managers build and how those objects react to signals.
 * Each test calls StartWithOwnArea first and Stop in a finally block, so the engine loop is reset
 * even when an assertion fails. The binder and area fields carry the context and the area from the
 * setup into the helpers and the test bodies.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.components.buildings.utils;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.gameplay.location.view.UI.placment;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using com.elroria.warlands.startup;
using com.elroria.warlands.utils.helpers;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;
using EntityType = com.elroria.warlands.gameplay.gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType;

namespace Tests.Location
{
	public class LocationViewTests
	{
		private IInjectionBinder binder;
		private AreaEntity area;

		/// <summary>
		/// Starts the root context as host/ does and gives the own player (of a faction) an own
		/// active area.
		/// </summary>
		private void StartWithOwnArea(ItemsXmlVO items = null)
		{
			// Reset first so that objects and frames left by an earlier test do not reach this
			// context.
			EngineLoop.Reset();
			GameStrangeContextView view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
			// Two frames let the context view start and make its bindings before the binder is
			// read.
			EngineLoop.RunFrames(2);
			binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
			GameEntityModel model = binder.GetInstance<GameEntityModel>();
			if (items != null)
			{
				// The given items replace the bound balancing model and the factory's reference to
				// it, so injected consumers and entity creation read the same test data.
				BalancingXmlModel balancing = new BalancingXmlModel(items);
				binder.Bind<BalancingXmlModel>().ToValue(balancing);
				model.GameEntityFactory.BalancingXmlModel = balancing;
			}
			// The faction's id is the Lion enum value, which the building view later reports as
			// its faction.
			AGameEntity faction = Create(model, (int)FactionEnum.Lion, EntityType.FACTION);
			AGameEntity player = Create(model, 5, EntityType.PLAYER);
			// The chain faction, player, area is what lets the area's buildings resolve a faction.
			player.Parent = faction;
			area = (AreaEntity)Create(model, 40, EntityType.AREA);
			area.Parent = player;
			// Both the active area and the own active area point at the same area.
			model.ActiveArea = area;
			model.OwnActiveArea = area;
		}

		private static AGameEntity Create(GameEntityModel model, int id, EntityType type)
		{
			// IsOwnEntity marks each created entity as the player's own; the out flag is
			// discarded.
			return model.CreateOrGetGameEntity(new GameEntityCreationVO { Token = new GameEntityToken(id, type), IsOwnEntity = true }, out _);
		}

		private BuildingVO Build(int id, string name, int x, int y)
		{
			// The XML node id is the building id plus 100000, and asset level 2 yields asset ids
			// such as farm_2; every building here is 3 by 3.
			BuildingVO building = new BuildingVO(new BuildingItemXmlNodeVo { Id = 100000 + id, Name = name, Width = 3, Height = 3, AssetLevel = 2 }, id);
			building.Coordinates = new IntVector2(x, y);
			area.Build(building);
			return building;
		}

		/// <summary>
		/// As LocationSceneController.InitGameObjects does; the managers start at the next frame.
		/// </summary>
		private LocationViewEntryPoint OpenLocationView()
		{
			LocationViewEntryPoint entryPoint = new GameObject("EntryPoint").AddComponent<LocationViewEntryPoint>();
			entryPoint.Init(binder);
			EngineLoop.RunFrame();
			return entryPoint;
		}

		private void Stop()
		{
			// Resetting the loop is all the teardown these tests rely on.
			EngineLoop.Reset();
		}

		[Fact]
		public void InitBuildsTheAreasBuildingThroughTheManagers()
		{
			StartWithOwnArea();
			try
			{
				BuildingVO farm = Build(11, "farm", 4, 6);
				LocationViewEntryPoint entryPoint = OpenLocationView();

				// Looked up by the building's own id 11, not by its XML id 100011.
				GameObject building = entryPoint.BuildingLocationGoManager.GetBuildingToId(11);
				Assert.NotNull(building);
				BuildingInfoComponent info = building.GetComponent<BuildingInfoComponent>();
				Assert.Equal(farm.Token, info.BuildingToken);
				Assert.Equal("farm_2", info.AssetId);
				Assert.Equal(FactionEnum.Lion, info.Faction);
				Assert.Same(entryPoint.BuildingLocationGoManager.transform, building.transform.parent);
				// Grid cell (4, 6) is expected at world position (8, 0, -12).
				Assert.Equal(new Vector3(8, 0, -12), building.transform.position);
			}
			finally
			{
				Stop();
			}
		}

		[Fact]
		public void LookupByXmlNameFindsOnlyThatBuildingAndNotOnceDemolished()
		{
			StartWithOwnArea();
			try
			{
				Build(11, "farm", 4, 6);
				BuildingVO secondFarm = Build(12, "farm", 10, 6);
				Build(13, "barracks", 4, 12);
				LocationViewEntryPoint entryPoint = OpenLocationView();
				List<GameObject> found = null;
				GetBuildingGOsByXmlNameSignal lookup = binder.GetInstance<GetBuildingGOsByXmlNameSignal>();

				// The assertions below rely on the callback having run during Dispatch.
				lookup.Dispatch("farm", gos => found = gos);
				Assert.Equal(2, found.Count);
				// Two farms share the XML name, and the barracks with id 13 must not be among
				// them.
				Assert.DoesNotContain(entryPoint.BuildingLocationGoManager.GetBuildingToId(13), found);

				secondFarm.BuildingStatus = BuildingStatus.Demolished;
				// The change signal carries the token so the manager re-reads this building; once
				// demolished, it loses its game object and drops out of the name lookup.
				binder.GetInstance<BuildingChangedSignal>().Dispatch(secondFarm.Token);
				lookup.Dispatch("farm", gos => found = gos);
				Assert.Single(found);
				Assert.Null(entryPoint.BuildingLocationGoManager.GetBuildingToId(12));
			}
			finally
			{
				Stop();
			}
		}

		[Fact]
		public void SceneControllerAsksForFinishedQuestsThenOpensTheOwnCastle()
		{
			StartWithOwnArea();
			try
			{
				Build(11, "farm", 4, 6);
				// Bound as a singleton so that GetInstance builds it with its injections from this
				// context.
				binder.Bind<LocationSceneController>().ToSingleton();
				LocationSceneController controller = binder.GetInstance<LocationSceneController>();
				var requests = new List<DataMobileCommandType>();
				// Only the request type is recorded; the message and the lock condition are
				// ignored.
				binder.GetInstance<SendServerMessageSignal>().AddListener((type, message, lockCondition) => requests.Add(type));
				var panels = new List<string>();
				binder.GetInstance<OpenPanelSignal>().AddListener(panel => panels.Add(panel.Id.AssetId));

				controller.LoadServerData(KingdomType.MainKingdom);
				// Loading the main kingdom's data must ask the server for finished quests.
				Assert.Contains(DataMobileCommandType.FinishedQuestsInfo, requests);

				controller.InitGameObjects();
				// The entry point that InitGameObjects creates starts its managers on this frame,
				// as in OpenLocationView.
				EngineLoop.RunFrame();
				LocationViewEntryPoint entryPoint = Object.FindObjectOfType<LocationViewEntryPoint>();
				Assert.NotNull(entryPoint.BuildingLocationGoManager.GetBuildingToId(11));
				Assert.Contains("ResourcesPanel", panels);
				// The own castle shows the resources panel but not the visit panel.
				Assert.DoesNotContain("VisitTopPanel", panels);
			}
			finally
			{
				Stop();
			}
		}

		[Fact]
		public void FortificationTilesAreUpdatedInPlaceUnlessTheirCountChanges()
		{
			StartWithOwnArea();
			try
			{
				// A single wall fortification with building id 21; its tiles are added later.
				area.AddFortifications(new List<BuildingVO> { new BuildingVO(new BuildingItemXmlNodeVo { Id = 100021, Name = "wall", AssetLevel = 1 }, 21) });
				LocationViewEntryPoint entryPoint = OpenLocationView();
				// Tiles of its own, laid after the entry's layout (which needs a keep and a gate).
				FortificationBuildingVO wall = area.WallVO;
				wall.AppendTileVO(new FortificationTileVO(1, 1, TileType.WallNorth));
				wall.AppendTileVO(new FortificationTileVO(5, 1, TileType.WallNorth));
				// The model-updated signal makes the fortification manager spawn the appended
				// tiles.
				binder.GetInstance<FortificationModelUpdatedSignal>().Dispatch();
				GameObject first = entryPoint.FortificationGoManager.GetFirstFortificationGO(wall.Token);
				// The first fortification object is expected at the world position of grid cell
				// (0, 0).
				Assert.Equal(CoordinatesHelper.GridToWorldPosition(new IntVector2(0, 0)), first.transform.position);

				// Same number of tiles: the tile objects stay and take the new status.
				wall.BuildingStatus = BuildingStatus.UpgradeInProgress;
				FortificationChangedSignal changed = binder.GetInstance<FortificationChangedSignal>();
				changed.Dispatch(wall.Token);
				Assert.Same(first, entryPoint.FortificationGoManager.GetFirstFortificationGO(wall.Token));
				// UpgradeInProgress shows as the Constructing scaffolding state on the kept
				// object.
				Assert.Equal(ScaffholdingState.Constructing, first.GetComponent<BuildingInfoComponent>().ScaffholdingState);

				// Another number of tiles: all are spawned anew.
				wall.AppendTileVO(new FortificationTileVO(9, 1, TileType.WallNorth));
				changed.Dispatch(wall.Token);
				// A third tile changes the count, so the first object is replaced rather than
				// reused.
				Assert.NotSame(first, entryPoint.FortificationGoManager.GetFirstFortificationGO(wall.Token));
				// The frame lets objects dropped in the respawn leave the hierarchy before the
				// children are counted.
				EngineLoop.RunFrame();
				// Three children are expected under the Fortification node after the respawn.
				Assert.Equal(3, entryPoint.FortificationGoManager.transform.Find("Fortification").childCount);
			}
			finally
			{
				Stop();
			}
		}

		[Fact]
		public void ANewBuildingIsBoughtOnlyWhenItsPlacementIsConfirmed()
		{
			StartWithOwnArea();
			try
			{
				// Opens cells around the origin, where the later placement at (1, 1) is expected
				// to be valid while (40, 40) stays outside them.
				area.Expand(new ExpansionVO(new IntVector2(0, 0), ExpansionDirection.Vertical));
				area.Expand(new ExpansionVO(new IntVector2(0, 0), ExpansionDirection.Horizontal));
				OpenLocationView();
				var bought = new List<IBasicBuildingVO>();
				binder.GetInstance<BuyBuildingSignal>().AddListener(bought.Add);
				var placements = new List<BuildingPlacementUIPropertyVO>();
				binder.GetInstance<OpenPanelSignal>().AddListener(panel =>
				{
					// Only panels carrying placement properties are kept, one per started
					// placement, so indexes 0 and 1 match the two attempts.
					if (panel.Properties is BuildingPlacementUIPropertyVO placement) placements.Add(placement);
				});
				StartPlaceMentModeSignal startPlacement = binder.GetInstance<StartPlaceMentModeSignal>();
				ConfirmBuildingPlacementSignal confirm = binder.GetInstance<ConfirmBuildingPlacementSignal>();
				// Made without a building id, as a building that is still to be bought.
				BuildingVO mill = new BuildingVO(new BuildingItemXmlNodeVo { Id = 100031, Name = "mill", Width = 3, Height = 3 });

				// Outside the explored cells: the panel says it cannot stand there; cancelled.
				mill.Coordinates = new IntVector2(40, 40);
				startPlacement.Dispatch(mill);
				Assert.False(placements[0].IsValidPosition);
				// Confirming with false cancels the placement, and nothing may be bought.
				confirm.Dispatch(false);
				Assert.Empty(bought);

				mill.Coordinates = new IntVector2(1, 1);
				startPlacement.Dispatch(mill);
				Assert.True(placements[1].IsValidPosition);
				confirm.Dispatch(true);
				// Exactly one building is bought, and it keeps the coordinates it was placed at.
				Assert.Equal(new IntVector2(1, 1), Assert.Single(bought).Coordinates);
			}
			finally
			{
				Stop();
			}
		}

		[Fact]
		public void AReadyBuildingShowsTheUpgradeArrowOnceThePlayerReachesTheNextLevel()
		{
			// A two-level player table, plus the level-2 farm node that the first-level farm
			// upgrades into, which requires player level 2.
			ItemsXmlVO items = ScriptableObject.CreateInstance<ItemsXmlVO>();
			items.Playerlevels.Add(new PlayerLevelItemXmlNodeVo { Level = 1, RequiredXP = 0 });
			items.Playerlevels.Add(new PlayerLevelItemXmlNodeVo { Level = 2, RequiredXP = 100 });
			items.Buildings.Add(new BuildingItemXmlNodeVo { Id = 100102, Name = "farm", RequiredLevel = 2 });
			StartWithOwnArea(items);
			try
			{
				// UpgradeBuildingID links this node to node 100102 in the balancing items.
				BuildingItemXmlNodeVo farmLevel1 = new BuildingItemXmlNodeVo { Id = 100101, Name = "farm", Width = 3, Height = 3, UpgradeBuildingID = 100102 };
				BuildingVO farm = new BuildingVO(farmLevel1, 11) { Coordinates = new IntVector2(4, 6) };
				// Same node, but already upgrading, so it must not show the arrow after the level
				// up.
				BuildingVO upgrading = new BuildingVO(farmLevel1, 12) { Coordinates = new IntVector2(10, 6), BuildingStatus = BuildingStatus.UpgradeInProgress };
				area.Build(farm);
				area.Build(upgrading);
				PlayerEntity player = binder.GetInstance<GameEntityModel>().OwnPlayer;
				// With this item at value 0, the ready farm is expected to show no arrow yet.
				player.Inventory.AddItem(new InventoryItem(101100058, 0));
				LocationViewEntryPoint entryPoint = OpenLocationView();
				BuildingInfoComponent farmInfo = entryPoint.BuildingLocationGoManager.GetBuildingToId(11).GetComponent<BuildingInfoComponent>();
				Assert.False(farmInfo.ShowUpgradeIndicator);

				// Setting the same item to 100 and dispatching the level-up signal is what the
				// test expects to turn the arrow on for the ready farm only.
				player.SetValue(101100058, 100);
				binder.GetInstance<PlayerLeveledUpSignal>().Dispatch();
				Assert.True(farmInfo.ShowUpgradeIndicator);
				Assert.False(entryPoint.BuildingLocationGoManager.GetBuildingToId(12).GetComponent<BuildingInfoComponent>().ShowUpgradeIndicator);
			}
			finally
			{
				Stop();
			}
		}

		[Fact]
		public void ATapAfterTheLocationIsLeftReachesNoDestroyedManager()
		{
			StartWithOwnArea();
			try
			{
				// Destroying the entry point's object, with a frame for the destruction to take
				// effect, leaves the location behind before the tap.
				Object.Destroy(OpenLocationView().gameObject);
				EngineLoop.RunFrame();
				// The test has no assertion: it passes only if raising the tap throws nothing.
				EasyTouch.Raise(EasyTouch.EvtType.On_SimpleTap, new Gesture());
			}
			finally
			{
				Stop();
			}
		}
	}
}
