/*
 * Tests for the castle's building commands, wired by LocationCommandsConfig onto a hand-built
 * InjectionBinder rather than a running context. The constructor fills an ItemsXmlVO with four
 * buildings, binds the models and signals the config depends on, then runs SetupBindings and
 * SetupCommandBindings in that order. Each test dispatches an input signal and records what the
 * output signals or models show. No frames are run: the assertions follow each Dispatch directly,
 * so the commands complete inside the call.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.location.config;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.ui;
using com.elroria.warlands.gameplay.location.view.signals;
using com.elroria.warlands.gameplay.location.view.UI.upgrade.vo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.ringMenu;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

namespace Tests.Location
{
	/// <summary>
	/// The castle's building commands as LocationCommandsConfig binds them.
	/// </summary>
	public class LocationCommandsTests
	{
		/// <summary>
		/// Farm upgrades to Farm2, whose RequiredLevel of 12 is what the ring menu test reads back
		/// as the required upgrade level; only Farm is demolishable.
		/// </summary>
		const int Ground = 102500021, Wall = 3001, Farm = 3002, Farm2 = 3003;

		/// <summary>
		/// Each test gets a new instance, so bindings and listeners never carry over between tests.
		/// </summary>
		readonly InjectionBinder binder = new InjectionBinder();
		readonly List<string> events = new List<string>();

		public LocationCommandsTests()
		{
			var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
			items.Buildings.Add(new BuildingItemXmlNodeVo { Id = Ground, Name = "ground", Group = "Ground" });
			items.Buildings.Add(new BuildingItemXmlNodeVo { Id = Wall, Name = "wall", Group = "Defence" });
			items.Buildings.Add(new BuildingItemXmlNodeVo { Id = Farm, Name = "farm", Group = "Production", Demolishable = true, UpgradeBuildingID = Farm2 });
			items.Buildings.Add(new BuildingItemXmlNodeVo { Id = Farm2, Name = "farm", Group = "Production", RequiredLevel = 12 });
			// The binder is bound to itself so anything that injects IInjectionBinder gets this
			// same binder.
			binder.Bind<IInjectionBinder>().ToValue(binder);
			// As a singleton, the command binder configured at the end of the constructor is the
			// one that serves every dispatch.
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));
			binder.Bind<OpenDialogSignal>().ToSingleton();
			binder.Bind<UpdateFortificationSignal>().ToSingleton();
			binder.Bind<UpdateProgressEntrySignal>().ToSingleton();
			binder.Bind<StartPlaceMentModeSignal>().ToSingleton();
			binder.Bind<IGameEntityModelReader>().ToValue(new GameEntityModel());
			binder.Bind<ProgressTrackingModel>().ToSingleton();
			binder.Bind<CostChecker>().ToValue(new CostChecker());
			binder.Bind<com.elroria.warlands.gameplay.alliance.allianceHelp.AllianceHelpModel>().ToSingleton();
			var config = new LocationCommandsConfig();
			config.SetupBindings(binder);
			// Command bindings go last, once every binding the config sets up exists.
			config.SetupCommandBindings(binder.GetInstance<ICommandBinder>());
		}

		static DataIBuildingViewNetwork Server(int id, int xmlId, int x, int y, DataConstructionStatusNetwork.DataConstructionStatusType state)
		{
			// Every building gets the same 60-second completion time; only id, item, position and
			// state differ between calls.
			return new DataIBuildingViewNetwork { Id = id, XmlId = xmlId, X = x, Y = y, ConstructionCompletionInSec = 60, BuildingState = new DataConstructionStatusNetwork { Value = state } };
		}

		/// <summary>
		/// The four server buildings split by item: the ground becomes one horizontal expansion,
		/// the Defence wall the one fortification, and the farm the one building. Id 999 matches no
		/// item and shows up in none of the lists.
		/// </summary>
		[Fact]
		public void TheBuildingListIsSplitIntoExpansionsFortificationsAndBuildingsInThatOrder()
		{
			var area = new AreaEntity(new GameEntityToken(7, DataEntityTypeClient.DataEntityTypeType.AREA)) { IsOwnEntity = true, MapId = (int)KingdomType.IceKingdom };
			area.InitEntity();
			List<ExpansionVO> expansions = null;
			List<BuildingVO> fortifications = null, buildings = null;
			binder.GetInstance<AddExpansionsSignal>().AddListener((list, model) => { events.Add("expansions"); expansions = list; });
			binder.GetInstance<AddFortificationsSignal>().AddListener((list, model) => { events.Add("fortifications"); fortifications = list; });
			binder.GetInstance<UpdateFortificationSignal>().AddListener((grid, model) => events.Add("layout"));
			binder.GetInstance<AddBuildingsSignal>().AddListener((list, model) => { events.Add("buildings"); buildings = list; });
			// Only the order is looked at here; the layout itself (tests/Castle) needs a keep, a gate and towers.
			binder.GetInstance<ICommandBinder>().Unbind<UpdateFortificationSignal>();
			// The progress entry reports type Building and the kingdom taken from the area's
			// MapId, and it comes before every list signal.
			binder.GetInstance<UpdateProgressEntrySignal>().AddListener((seconds, type, kingdom) => events.Add("progress " + type + " " + kingdom));

			var ready = DataConstructionStatusNetwork.DataConstructionStatusType.READY;
			binder.GetInstance<ParseBuildingsSignal>().Dispatch(area, new List<DataIBuildingViewNetwork>
			{
				Server(1, Ground, 180, 190, ready),
				Server(2, Wall, 5, 5, ready),
				Server(3, Farm, 12, 14, DataConstructionStatusNetwork.DataConstructionStatusType.UPGRADE_IN_PROGRESS),
				Server(4, 999, 0, 0, ready),
			});

			Assert.Equal(new[] { "progress Building IceKingdom", "expansions", "fortifications", "layout", "buildings" }, events);
			Assert.Equal(ExpansionDirection.Horizontal, Assert.Single(expansions).Direction);
			Assert.Equal(2, Assert.Single(fortifications).ID);
			BuildingVO farm = Assert.Single(buildings);
			Assert.Equal(BuildingStatus.UpgradeInProgress, farm.BuildingStatus);
			// The server coordinates (12, 14) are kept unchanged on the parsed building.
			Assert.Equal(12, farm.ServerCoordinates.x);
			Assert.Equal(14, farm.ServerCoordinates.y);
		}

		[Fact]
		public void TheUpgradeDialogOpensOnlyForASelectedBuilding()
		{
			var opened = new List<OpenDialogVO>();
			binder.GetInstance<OpenDialogSignal>().AddListener((dialog, priority) => opened.Add(dialog));
			var farm = new BuildingVO(binder.GetInstance<BalancingXmlModel>().GetItemVO<BuildingItemXmlNodeVo>(Farm), 3);

			// The null dispatch opens no dialog, so the single opened dialog must come from the
			// farm.
			binder.GetInstance<OpenUpgradeDialogSignal>().Dispatch(null);
			binder.GetInstance<OpenUpgradeDialogSignal>().Dispatch(farm);

			OpenDialogVO dialog = Assert.Single(opened);
			Assert.Equal("UpgradeDialog", dialog.Id.AssetId);
			// The dialog's properties carry the very BuildingVO that was dispatched, not a copy.
			Assert.Same(farm, ((UpgradeUIPropertyVO)dialog.Properties).BuildingVO);
		}

		[Fact]
		public void ANewBuildingIsPlacedOnTheFirstFreeExploredPlaceOrTheCastleIsFull()
		{
			var area = new AreaEntity(new GameEntityToken(7, DataEntityTypeClient.DataEntityTypeType.AREA)) { IsOwnEntity = true };
			area.InitEntity();
			var placed = new List<BuildingVO>();
			var answers = new List<bool>();
			binder.GetInstance<StartPlaceMentModeSignal>().AddListener(placed.Add);
			var small = new BuildingVO(new BuildingItemXmlNodeVo { Id = Farm, Name = "farm", Width = 2, Height = 2 });
			var huge = new BuildingVO(new BuildingItemXmlNodeVo { Id = Farm, Name = "farm", Width = 500, Height = 500 });

			// Placement runs synchronously, so the answers arrive in dispatch order: the 2 × 2
			// farm fits and is handed to placement mode, while the 500 × 500 one finds no free
			// place and is answered false.
			binder.GetInstance<LocationPlaceBuildingSignal>().Dispatch(small, area, answers.Add);
			binder.GetInstance<LocationPlaceBuildingSignal>().Dispatch(huge, area, answers.Add);

			Assert.Equal(new[] { true, false }, answers);
			Assert.Same(small, Assert.Single(placed));
			// Placement gave the small farm coordinates, and they lie on explored ground.
			Assert.True(area.IsExplored(small.Coordinates));
		}

		/// <summary> Sector (1, 0) opened along x, then (2, 0) along y beside it and (0, 1) along y, as the allowed directions offer. </summary>
		[Fact]
		public void HalfSectorsBoundTheCastleAndAGapBetweenThemBlocksABuilding()
		{
			var area = new AreaEntity(new GameEntityToken(7, DataEntityTypeClient.DataEntityTypeType.AREA)) { IsOwnEntity = true };
			area.InitEntity();
			area.Expand(new ExpansionVO(new IntVector2(1, 0), ExpansionDirection.Horizontal));
			// Once sector (1, 0) is opened along x, only the vertical direction is allowed for its
			// neighbour (2, 0).
			Assert.Equal(ExpansionDirection.Vertical, area.GetAllowedExpensionDirection(2, 0));
			area.Expand(new ExpansionVO(new IntVector2(2, 0), ExpansionDirection.Vertical));
			area.Expand(new ExpansionVO(new IntVector2(0, 1), ExpansionDirection.Vertical));

			// The furthest sectors opened their half that is short along x (tiles 40 to 49) and long along y (20 to 39).
			Assert.Equal(50, area.MaximalHorizontalFieldExpansion);
			// The maxima are 50 along x and 40 along y, as the half sectors described above give.
			Assert.Equal(40, area.MaximalVerticalFieldExpansion);

			var small = new BuildingVO(new BuildingItemXmlNodeVo { Id = Farm, Name = "farm", Width = 3, Height = 3 });
			// A 3 × 3 building at (38, 8) is inside both maxima yet is refused, which is the gap
			// the test name refers to.
			Assert.False(area.CanPlaceBuilding(small, new IntVector2(38, 8)));
		}

		[Fact]
		public void TheRingMenuOffersRepairsForABurningBuildingAndUpgradeAndDemolishForAReadyOne()
		{
			var factory = binder.GetInstance<LocationRingMenuStatusVOFactory>();
			var farm = new BuildingVO(binder.GetInstance<BalancingXmlModel>().GetItemVO<BuildingItemXmlNodeVo>(Farm), 3);

			// One BuildingVO is reused and its status changed between calls, so only the status
			// differs between the two menus.
			farm.BuildingStatus = BuildingStatus.Burning;
			LocationRingMenuStatusVO burning = factory.CreateStatusVO(farm);
			Assert.Equal(new[] { BuildingSelectionButtonType.Info, BuildingSelectionButtonType.Repair, BuildingSelectionButtonType.RepairAll }, burning.ButtonsToView);
			// A negative TimeTillFreeSkip is what the burning building's menu reports.
			Assert.True(burning.TimeTillFreeSkip < 0);

			farm.BuildingStatus = BuildingStatus.Ready;
			LocationRingMenuStatusVO ready = factory.CreateStatusVO(farm);
			// Demolish appears because Farm is demolishable, and Upgrade because Farm names an
			// upgrade building.
			Assert.Equal(new[] { BuildingSelectionButtonType.Info, BuildingSelectionButtonType.Upgrade, BuildingSelectionButtonType.Demolish }, ready.ButtonsToView);
			// The required level 12 comes from Farm2's RequiredLevel, reached through Farm's
			// UpgradeBuildingID.
			Assert.Equal(12, ready.RequieredUpgradeLevel);
			Assert.Empty(ready.ButtonsToGreyOut);
		}
	}
}
