using System.Linq;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.controller;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Castle
{
	/// <summary> The building jobs of the castle from host/'s lines, against the stand-in's answers. </summary>
	public class BuildingJobsTests
	{
		const int Wood = 101100003, Gems = 101100000, Coins = 101100001, Farm2 = 102200041, Wall2 = 102200011;

		/// <summary>
		/// The build menu's first production building (the farm) is placed and bought: the stand-in
		/// builds it where it was placed and takes its wood. With too little wood the next one is
		/// refused (the not-enough-resources dialog) after the running construction was skipped,
		/// and nothing more is bought.
		/// </summary>
		[Fact]
		public void TheBuildMenuPlacesABuildingAndRefusesOneForWantOfResources()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Area(game);
				Castle.Shown(game, "tap BottomMenuPanel BuildMenu", "showing BuildMenuDialog");
				Castle.Shown(game, "tap BuildMenuDialog Buy", "showing BuildingPlacmentPanel");
				Castle.Served(game, "tap BuildingPlacmentPanel Confirm", "castle: bought building");
				BuildingVO farm = area.GetConstructions(ConstructionType.Building).Single(b => b.Name == "farm" && b.BuildingStatus == BuildingStatus.BuildInProgress);
				Assert.True(game.ServerLogged("bought building " + farm.ID + " (farm) at " + (180 + farm.Coordinates.x) + "/" + (180 + farm.Coordinates.y)));
				Assert.Equal(940, area.GetIntValue(Wood));

				Castle.Served(game, "setRes wood 10", "cheat setres");
				Castle.Shown(game, "tap BottomMenuPanel BuildMenu", "showing BuildMenuDialog");
				Castle.Shown(game, "tap BuildMenuDialog Buy", "showing BuildingSkipDialog");
				Castle.Shown(game, "tap BuildingSkipDialog Skip", "showing ConfirmationDialog/NotEnoughResourcesId");
				Assert.Equal(BuildingStatus.Ready, area.GetConstruction(farm.Token).BuildingStatus);
				Assert.Single(game.ServerLog.FindAll(line => line.Contains("bought building")));
			}
		}

		/// <summary>
		/// A long tap on the farm and a drag put it on free ground: the stand-in and the castle move it
		/// there. The camera stays where it is.
		/// </summary>
		[Fact]
		public void ABuildingIsMovedWithALongTapAndADrag()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				BuildingVO farm = Castle.Building(game, "farm");
				Vector3 camera = game.Get<IGameCameraProviderReader>().ActiveGameCamera.transform.position;
				Castle.Served(game, "longtap " + Castle.At(game, farm) + " " + Castle.At(game, new Vector3(20 + farm.XmlNode.Width, 0, -20 - farm.XmlNode.Height)), "castle: moved building " + farm.ID);
				IntVector2 moved = Castle.Area(game).GetConstruction(farm.Token).Coordinates;
				Assert.NotEqual(new IntVector2(13, 1), moved);
				Assert.True(game.ServerLogged("moved building " + farm.ID + " to " + (180 + moved.x) + "/" + (180 + moved.y)));
				Assert.Equal(camera, game.Get<IGameCameraProviderReader>().ActiveGameCamera.transform.position);
			}
		}

		/// <summary>
		/// The ring menu's upgrade opens the upgrade dialog, whose upgrade the stand-in starts (the
		/// farm's next level); the wall's upgrade first offers to skip the running one, then upgrades
		/// the wall.
		/// </summary>
		[Fact]
		public void TheRingMenuUpgradesABuildingAndTheWall()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Area(game);
				BuildingVO farm = Castle.Building(game, "farm");
				Castle.Select(game, farm);
				Castle.Shown(game, "tap LocationRingMenuPanel Upgrade", "showing UpgradeDialog");
				Castle.Served(game, "tap UpgradeDialog Upgrade", "castle: upgraded building " + farm.ID + " to farm level 2");
				Assert.Equal(Farm2, area.GetConstruction(farm.Token).XmlID);
				Assert.Equal(BuildingStatus.UpgradeInProgress, area.GetConstruction(farm.Token).BuildingStatus);

				FortificationTileVO wall = area.WallVO.TileVos.First(t => t.Type == TileType.WallEast4 && t.Row > 10);
				Castle.Select(game, Castle.At(game, new Vector3(2 * wall.Position.x + wall.Size.x, 0, -2 * wall.Position.y - wall.Size.y)));
				Castle.Shown(game, "tap LocationRingMenuPanel Upgrade", "showing BuildingSkipDialog");
				Castle.Served(game, "tap BuildingSkipDialog Skip", "castle: skipped the construction of building " + farm.ID);
				Assert.Equal(BuildingStatus.Ready, area.GetConstruction(farm.Token).BuildingStatus);
				Castle.Served(game, "tap UpgradeDialog Upgrade", "castle: upgraded building " + area.WallVO.ID + " to wall level 2");
				Assert.Equal(Wall2, area.WallVO.XmlID);
			}
		}

		/// <summary> Demolish asks for a confirmation; confirmed, the stand-in starts the demolition. </summary>
		[Fact]
		public void ABuildingIsDemolishedAfterItsConfirmation()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				BuildingVO house = Castle.Area(game).GetConstructions(ConstructionType.Building).Find(b => b.Name == "house" && b.Coordinates == new IntVector2(9, 1));
				Castle.Select(game, house);
				Castle.Shown(game, "tap LocationRingMenuPanel Demolish", "showing ConfirmationDialog/DemolishDialog");
				Castle.Served(game, "tap ConfirmationDialog general_confirm_button", "castle: demolishing building " + house.ID);
				Assert.Equal(BuildingStatus.DemolishInProgress, Castle.Area(game).GetConstruction(house.Token).BuildingStatus);
			}
		}

		/// <summary>
		/// Two burning houses: the ring menu repairs one (its confirmation's repair button), then
		/// repairs all after skipping the running repair; both end repaired.
		/// </summary>
		[Fact]
		public void BurningBuildingsAreRepairedOneByOneAndAll()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Area(game);
				Castle.Served(game, "PlaceBuilding 102200030 14 10 true", "cheat placebuilding");
				Castle.Served(game, "PlaceBuilding 102200030 14 14 true", "cheat placebuilding");
				BuildingVO first = area.GetConstruction(new IntVector2(14, 10)), second = area.GetConstruction(new IntVector2(14, 14));
				Assert.Equal(BuildingStatus.Burning, second.BuildingStatus);

				Castle.Select(game, first);
				Castle.Shown(game, "tap LocationRingMenuPanel Repair", "showing ConfirmationDialog/Repair");
				Castle.Served(game, "tap ConfirmationDialog buildings_repair_repair_button", "castle: repairing building " + first.ID);
				Assert.Equal(BuildingStatus.RepairInProgress, area.GetConstruction(first.Token).BuildingStatus);

				Castle.Select(game, second);
				Castle.Shown(game, "tap LocationRingMenuPanel RepairAll", "showing BuildingSkipDialog");
				Castle.Shown(game, "tap BuildingSkipDialog Skip", "showing ConfirmationDialog/repairAll");
				Castle.Served(game, "tap ConfirmationDialog general_ok_button", "castle: repaired 1 buildings");
				Assert.Equal(new[] { BuildingStatus.Ready, BuildingStatus.Ready }, new[] { area.GetConstruction(first.Token).BuildingStatus, area.GetConstruction(second.Token).BuildingStatus });
			}
		}

		/// <summary>
		/// A construction within the area's free seconds is skipped free, a longer one with gems or
		/// with a minute skip of the player's (the minute skip dialog's first line).
		/// </summary>
		[Fact]
		public void AConstructionIsSkippedFreeWithGemsOrWithAMinuteSkip()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Area(game);
				IGameEntityModelReader entities = game.Get<IGameEntityModelReader>();
				Castle.Shown(game, "tap BottomMenuPanel BuildMenu", "showing BuildMenuDialog");
				Castle.Shown(game, "tap BuildMenuDialog Buy", "showing BuildingPlacmentPanel");
				Castle.Served(game, "tap BuildingPlacmentPanel Confirm", "castle: bought building");
				Castle.Served(game, "tap LocationRingMenuPanel FreeSkip", "for 0 gems");

				foreach (string name in new[] { "farm", "barracks" })
				{
					BuildingVO building = Castle.Building(game, name);
					Castle.Select(game, building);
					Castle.Shown(game, "tap LocationRingMenuPanel Upgrade", "showing UpgradeDialog");
					Castle.Served(game, "tap UpgradeDialog Upgrade", "castle: upgraded building " + building.ID);
					Castle.Select(game, building);
					if (name == "farm")
					{
						int gems = entities.OwnPlayer.GetIntValue(Gems);
						Castle.Served(game, "tap LocationRingMenuPanel Skip", "castle: skipped the construction of building " + building.ID);
						Assert.True(entities.OwnPlayer.GetIntValue(Gems) < gems);
					}
					else
					{
						Castle.Shown(game, "tap LocationRingMenuPanel MinuteSkip", "showing MinuteSkipDialog");
						Castle.Served(game, "tap MinuteSkipDialog Skip 0", "castle: 1 x minute_skip_5 on building " + building.ID + ", 0 s left");
						Assert.Equal(1, entities.OwnPlayer.GetIntValue(135100005));
					}
					Assert.Equal(BuildingStatus.Ready, area.GetConstruction(building.Token).BuildingStatus);
				}
			}
		}

		/// <summary>
		/// A construction shows its production bar over it, the remaining time counting down; the bar
		/// goes when the construction ends (here by its free skip).
		/// </summary>
		[Fact]
		public void AConstructionShowsItsBarCountingDownUntilItEnds()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Castle.Shown(game, "tap BottomMenuPanel BuildMenu", "showing BuildMenuDialog");
				Castle.Shown(game, "tap BuildMenuDialog Buy", "showing BuildingPlacmentPanel");
				Castle.Shown(game, "tap BuildingPlacmentPanel Confirm", "showing LocationProductionBarPanel");
				BuildingVO farm = Castle.Area(game).GetBuildingUnderConstruction();
				Transform bar = Host.Taps.OpenScreens().Single(v => v.ScreenId.AssetId == "LocationProductionBarPanel").transform;
				Assert.Equal(Castle.At(game, CoordinatesHelper.GridToWorldPosition(farm.Coordinates + farm.Size / 2)), (int)bar.position.x + " " + (int)bar.position.y);
				Text time = bar.GetComponentsInChildren<Text>().Single(t => t.name == "remainingTimeText");
				string shown = time.text;
				Assert.NotEmpty(shown);
				game.RunUntil(() => time.text != shown);
				Castle.Shown(game, "tap LocationRingMenuPanel FreeSkip", "closed LocationProductionBarPanel");
			}
		}

		/// <summary>
		/// A running construction asks the alliance for help (the ring menu's button): the stand-in
		/// lists the request for the alliance, the ring menu offers it no more, and the alliance's help
		/// list shows it beside the other member's; the construction's end ends the request.
		/// </summary>
		[Fact]
		public void AConstructionAsksTheAllianceForHelp()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.RunUntil(() => game.Logged("UpdateAllianceHelpsResponseCommand, status OK"));
				BuildingVO farm = Castle.Building(game, "farm");
				Castle.Select(game, farm);
				Castle.Shown(game, "tap LocationRingMenuPanel Upgrade", "showing UpgradeDialog");
				Castle.Served(game, "tap UpgradeDialog Upgrade", "castle: upgraded building " + farm.ID);
				Castle.Select(game, farm);
				Castle.Served(game, "tap LocationRingMenuPanel AllianceHelp", "help asked for " + Farm2 + " in area 1001: OK");
				var helps = game.Get<com.elroria.warlands.gameplay.alliance.allianceHelp.AllianceHelpModel>();
				Assert.Contains(helps, h => h.IsMine && h.XmlId == Farm2);
				Castle.Shown(game, "tap LocationRingMenuPanel AllianceHelp", "has no control AllianceHelp");
				Castle.Shown(game, "tap AllianceHelpPanel OnButtonClicked", "tab 6 (Help)");
				Assert.Equal(2, Host.Taps.OpenScreens().Single(v => v.ScreenId.AssetId == "AllianceInfoDialog").GetComponentsInChildren<Transform>().Count(t => t.name == "HelpTemplate(Clone)"));
				game.Type("back");
				Castle.Select(game, farm);
				Castle.Shown(game, "tap LocationRingMenuPanel Skip", "RemoveAllianceHelpResponseCommand, status OK");
				Assert.DoesNotContain(helps, h => h.IsMine);
			}
		}

		/// <summary>
		/// The build menu's expansion shows the arrows of the sectors that may open; a touch on one
		/// buys its half sector, though a building is still selected: the castle grows by it and the
		/// wall gets its new tower.
		/// </summary>
		[Fact]
		public void AnExpansionIsBoughtByItsArrow()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = Castle.Area(game);
				int coins = game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(Coins);
				Castle.Select(game, Castle.Building(game, "farm"));
				Castle.Shown(game, "tap BottomMenuPanel BuildMenu", "showing BuildMenuDialog");
				game.Type("tap BuildMenuDialog Expansion");
				Castle.Shown(game, "tap BuildMenuDialog Buy", "closed BuildMenuDialog");
				var arrow = Object.FindObjectOfType<LocationViewEntryPoint>().ExpansionGoManager.Arrows.Single(a => a.SectorPosition == new IntVector2(1, 0));
				Castle.Served(game, "touch " + Castle.At(game, arrow.transform.position), "castle: expansion");
				Assert.Equal(3, area.ExpansionAmount);
				Assert.True(area.IsExplored(25, 5));
				Assert.Equal(7, area.Towers.Count);
				Assert.Equal(coins - 500, game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(Coins));
			}
		}

		/// <summary> Taps on the stone field count for the area, and the stand-in gives the stone once the taps pause. </summary>
		[Fact]
		public void TapsOnAResourceFieldGiveItsResource()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				string stone = Castle.At(game, GameObject.Find("Stone").transform.position);
				game.Type("touch " + stone);
				game.Type("touch " + stone);
				Castle.Served(game, "touch " + stone, "castle: 3 taps on the field of 101100004, 3 gained");
				Assert.Equal(803, Castle.Area(game).GetIntValue(101100004));
			}
		}

		/// <summary>
		/// The ring menu offers what a ready building allows (info, upgrade, demolish) and its info
		/// opens the building's info; a bought decoration offers store, which puts it back into the
		/// player's inventory.
		/// </summary>
		[Fact]
		public void TheRingMenuShowsABuildingsInfoAndStoresADecoration()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Castle.Select(game, Castle.Building(game, "barracks"));
				Castle.Shown(game, "tap LocationRingMenuPanel xyz", "controls: Info, Demolish, Upgrade,");
				Castle.Shown(game, "tap LocationRingMenuPanel Info", "showing BuildingInfoDialog");
				game.Type("back");

				Castle.Shown(game, "tap BottomMenuPanel BuildMenu", "showing BuildMenuDialog");
				game.Type("tap BuildMenuDialog Decoration");
				Castle.Shown(game, "tap BuildMenuDialog Buy", "showing BuildingPlacmentPanel");
				Castle.Served(game, "tap BuildingPlacmentPanel Confirm", "castle: bought building");
				BuildingVO statue = Castle.Building(game, "statue");
				Assert.Equal(ConstructionType.Decoration, statue.Token.ConstructionType);
				Castle.Served(game, "tap LocationRingMenuPanel Store", "castle: stored building " + statue.ID);
				Assert.Null(Castle.Area(game).GetConstruction(statue.Token));
				Assert.Equal(1, game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(102300000));
			}
		}
	}
}
