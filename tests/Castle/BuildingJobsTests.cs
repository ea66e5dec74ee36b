using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.signals.ui;
using com.elroria.warlands.gameplay.location.view.signals;
using com.elroria.warlands.gameplay.location.view.UI.placment;
using com.elroria.warlands.gameplay.location.view.UI.upgrade;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Clicker;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Request.Minuteskip;
using UnityEngine;
using Xunit;
using Command = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using Status = Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DataConstructionStatusType;

namespace Tests.Castle
{
	public class BuildingJobsTests
	{
		/// <summary>
		/// A building placed from the build menu is bought with the placement panel's confirm
		/// button; the accepted reply builds it where the server put it and the castle shows it.
		/// Dropped elsewhere after a drag, it is moved, and the accepted reply moves it there.
		/// </summary>
		[Fact]
		public void ABuildingIsPlacedBoughtAndMoved()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Start(game);
				int areaId = area.GameEntityToken.EntityId;
				var placed = new List<bool>();
				game.Get<LocationPlaceBuildingSignal>().Dispatch(Castle.Vo(game, Castle.Farm), area, placed.Add);
				EngineLoop.RunFrames(2);
				Object.FindObjectOfType<BuildingPlacmentPanelView>().UI_ConfirmClicked();
				Assert.Equal(new[] { true }, placed);
				Castle.AwaitRequest(game, Command.BuyBuilding, "BuyBuildingResponseCommand");

				Castle.Reply(game, Command.BuyBuilding, new ResponseBuyBuildingNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(9021, Castle.Farm, 190, 194, Status.BUILD_IN_PROGRESS) });
				BuildingVO farm = area.GetConstruction(ConstructionType.Building, 9021);
				Assert.Equal(new IntVector2(10, 14), farm.Coordinates);
				Assert.Equal(BuildingStatus.BuildInProgress, farm.BuildingStatus);
				var buildings = Object.FindObjectOfType<LocationViewEntryPoint>().BuildingLocationGoManager;
				Assert.NotNull(buildings.GetBuildingToId(9021));

				// Selected as a tap selects it (the ring menu opens over it).
				game.Get<SelectBuildingSignal>().Dispatch(farm);
				BuildingInteractionVO dragged = BuildingInteractionVO.FromBuildingVO(farm);
				dragged.Coordinates = new IntVector2(14, 14);
				game.Get<MoveBuildingSignal>().Dispatch(dragged);
				Castle.AwaitRequest(game, Command.MoveBuilding, "MoveBuildingResponseCommand");
				Castle.Reply(game, Command.MoveBuilding, new ResponseMoveBuildingNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(9021, Castle.Farm, 194, 194) });
				Assert.Equal(new IntVector2(14, 14), area.GetConstruction(ConstructionType.Building, 9021).Coordinates);
				Assert.Same(area.GetConstruction(ConstructionType.Building, 9021), area.GetConstruction(new IntVector2(16, 16)));
				Assert.Null(area.GetConstruction(new IntVector2(11, 15)));
				Assert.Equal(CoordinatesHelper.GridToWorldPosition(new IntVector2(14, 14)), buildings.GetBuildingToId(9021).transform.position);
			}
		}

		/// <summary>
		/// The ring menu's upgrade opens the upgrade dialog; its upgrade button asks the server to
		/// upgrade the building, its upgrade-at-once button the wall (the wall's own request); the
		/// accepted replies change both to their next level.
		/// </summary>
		[Fact]
		public void TheUpgradeDialogUpgradesABuildingAndTheWall()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Start(game);
				int areaId = area.GameEntityToken.EntityId;
				BuildingVO built = Castle.Vo(game, Castle.Farm, 9021);
				built.Coordinates = new IntVector2(10, 14);
				area.Build(built);

				game.Get<OpenUpgradeDialogSignal>().Dispatch(area.GetConstruction(ConstructionType.Building, 9021));
				EngineLoop.RunFrames(2);
				Object.FindObjectOfType<UpgradeDialogView>().UI_UpgradeClicked();
				Castle.AwaitRequest(game, Command.UpgradeBuilding, "AreaBuildingsResponseCommand`1");
				Castle.Reply(game, Command.UpgradeBuilding, new ResponseUpgradeBuildingNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(9021, Castle.Farm2, 190, 194, Status.UPGRADE_IN_PROGRESS) });
				BuildingVO farm = area.GetConstruction(ConstructionType.Building, 9021);
				Assert.Equal(Castle.Farm2, farm.XmlID);
				Assert.Equal(BuildingStatus.UpgradeInProgress, farm.BuildingStatus);

				EngineLoop.RunFrames(2);
				game.Get<OpenUpgradeDialogSignal>().Dispatch(area.WallVO);
				EngineLoop.RunFrames(2);
				Object.FindObjectOfType<UpgradeDialogView>().UI_InstantUpgradeClicked();
				Castle.AwaitRequest(game, Command.UpgradeWall, "AreaBuildingsResponseCommand`1");
				Castle.Reply(game, Command.UpgradeWall, new ResponseUpgradeWallNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(area.WallVO.ID, Castle.Wall2, 0, 0) });
				Assert.Equal(Castle.Wall2, area.WallVO.XmlID);
			}
		}

		/// <summary>
		/// The replies to demolish, repair, repair all, the skips, the resource clicks and storing
		/// run their response commands; accepted ones change the area's buildings, a stored one
		/// leaves the area, and a refused one changes nothing.
		/// </summary>
		[Fact]
		public void TheBuildingJobsRepliesUpdateTheArea()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Start(game);
				int areaId = area.GameEntityToken.EntityId;
				for (int id = 9021; id <= 9023; id++)
				{
					BuildingVO farm = Castle.Vo(game, Castle.Farm, id);
					farm.Coordinates = new IntVector2(5 * (id - 9021), 14);
					area.Build(farm);
				}
				System.Func<int, BuildingStatus> status = id => area.GetConstruction(ConstructionType.Building, id).BuildingStatus;

				Castle.Reply(game, Command.DemolishBuilding, new ResponseDemolishBuildingNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(9021, Castle.Farm, 180, 194, Status.DEMOLISH_IN_PROGRESS) });
				Assert.Equal(BuildingStatus.DemolishInProgress, status(9021));
				Castle.Reply(game, Command.ConstructionSkip, new ResponseConstructionSkipNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(9021, Castle.Farm, 180, 194, Status.DEMOLISHED) });
				Assert.Equal(BuildingStatus.Demolished, status(9021));
				Castle.Reply(game, Command.RepairBuilding, new ResponseRepairBuildingNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(9022, Castle.Farm, 185, 194, Status.REPAIR_IN_PROGRESS) });
				Assert.Equal(BuildingStatus.RepairInProgress, status(9022));
				Castle.Reply(game, Command.MinuteSkipConstruction, new ResponseMinuteSkipConstructionNetwork { StatusCode = Castle.Ok, AreaId = areaId, BuildingView = Castle.Server(9022, Castle.Farm, 185, 194) });
				Assert.Equal(BuildingStatus.Ready, status(9022));
				Castle.Reply(game, Command.RepairAllBuildings, new ResponseRepairAllBuildingsNetwork
				{
					StatusCode = Castle.Ok, AreaId = areaId,
					Buildings = new List<DataIBuildingViewNetwork> { Castle.Server(9022, Castle.Farm, 185, 194, Status.REPAIR_IN_PROGRESS), Castle.Server(9023, Castle.Farm, 190, 194, Status.REPAIR_IN_PROGRESS) }
				});
				Assert.Equal(new[] { BuildingStatus.RepairInProgress, BuildingStatus.RepairInProgress }, new[] { status(9022), status(9023) });
				Castle.Reply(game, Command.RepairBuilding, new ResponseRepairBuildingNetwork { StatusCode = Castle.Ok, AreaId = areaId, Building = Castle.Server(area.WallVO.ID, Castle.Wall, 0, 0, Status.REPAIR_IN_PROGRESS) });
				Assert.Equal(BuildingStatus.RepairInProgress, area.WallVO.BuildingStatus);
				Castle.Reply(game, Command.ResourceClicker, new ResponseResourceClickerNetwork { StatusCode = Castle.Ok });
				Assert.True(game.Logged("ResponseResourceClickerNetwork) -> AreaBuildingsResponseCommand`1, status OK"));

				Castle.Reply(game, Command.MoveToLocalInventory, new ResponseMoveToLocalInventoryNetwork { StatusCode = Castle.Error, AreaId = areaId, BuildingId = 9023 });
				Assert.NotNull(area.GetConstruction(ConstructionType.Building, 9023));
				Castle.Reply(game, Command.MoveToLocalInventory, new ResponseMoveToLocalInventoryNetwork { StatusCode = Castle.Ok, AreaId = areaId, BuildingId = 9023 });
				Assert.Null(area.GetConstruction(ConstructionType.Building, 9023));
				Assert.Null(area.GetConstruction(new IntVector2(11, 15)));
			}
		}
	}
}
