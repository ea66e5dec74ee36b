/*
 * Turns the server's building list for an area into local VOs and repopulates the area.
 * ProcessBuildingList splits entries into expansions (the "Ground" group), fortifications and
 * regular buildings, and drops entries whose XmlId is missing from balancing. The area is then
 * wiped, and signals add expansions, then fortifications, then update the fortification layout,
 * then add buildings. Progress entries for buildings under construction are dispatched during
 * parsing, before the wipe.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.location.controller.building
{
	public class ParseBuildingsCommand : Command
	{
		[Inject]
		public List<DataIBuildingViewNetwork> Buildings
		{
			get;
			set;
		}

		[Inject]
		public AreaEntity AreaEntity
		{
			private get;
			set;
		}

		[Inject]
		public AddExpansionsSignal AddExpansionsSignal
		{
			private get;
			set;
		}

		[Inject]
		public AddFortificationsSignal AddFortificationsSignal
		{
			private get;
			set;
		}

		[Inject]
		public UpdateFortificationSignal UpdateFortificationSignal
		{
			private get;
			set;
		}

		[Inject]
		public AddBuildingsSignal AddBuildingsSignal
		{
			private get;
			set;
		}

		[Inject]
		public UpdateProgressEntrySignal BuildingProgressEntrySignal
		{
			private get;
			set;
		}

		[Inject]
		public BalancingXmlModel BalancingXmlModel
		{
			private get;
			set;
		}

		public override void Execute()
		{
			List<BuildingVO> buildings;
			List<ExpansionVO> expansions;
			List<BuildingVO> fortifications;
			// Parsing finishes before WipeAllData, so the new lists are complete before the area's
			// old data is cleared.
			ProcessBuildingList(Buildings, out buildings, out expansions, out fortifications);
			AreaEntity.WipeAllData();
			AddExpansionsSignal.Dispatch(expansions, AreaEntity);
			AddFortificationsSignal.Dispatch(fortifications, AreaEntity);
			// Runs after both add signals so the layout update sees the new expansions and
			// fortifications; the area is passed for both parameters.
			UpdateFortificationSignal.Dispatch(AreaEntity, AreaEntity);
			AddBuildingsSignal.Dispatch(buildings, AreaEntity);
		}

		private void ProcessBuildingList(List<DataIBuildingViewNetwork> buildingViews, out List<BuildingVO> buildings, out List<ExpansionVO> expansions, out List<BuildingVO> fortifications)
		{
			expansions = new List<ExpansionVO>();
			buildings = new List<BuildingVO>();
			fortifications = new List<BuildingVO>();
			LocationViewConfiguration locationViewConfiguration = GameConfigurations.Instance.LocationViewConfiguration;
			for (int i = 0; i < buildingViews.Count; i++)
			{
				DataIBuildingViewNetwork dataIBuildingViewNetwork = buildingViews[i];
				BuildingItemXmlNodeVo result;
				// Entries with an unknown XmlId are dropped without notice.
				if (!BalancingXmlModel.TryGetVOById(dataIBuildingViewNetwork.XmlId, out result))
				{
					continue;
				}
				// "Ground" entries become expansions, not BuildingVOs.
				if (result.Group == "Ground")
				{
					HandleExpansion(expansions, dataIBuildingViewNetwork, locationViewConfiguration);
				}
				else
				{
					BuildingVO buildingVO = new BuildingVO(result, dataIBuildingViewNetwork.Id);
					buildingVO.BuildingStatus = BuildingStatusConverter.NetToLocal(dataIBuildingViewNetwork);
					if (BalancingXmlModel.IsFortification(result))
					{
						fortifications.Add(buildingVO);
					}
					else
					{
						buildingVO.ServerCoordinates = new IntVector2(dataIBuildingViewNetwork.X, dataIBuildingViewNetwork.Y);
						buildings.Add(buildingVO);
					}
					// This check comes after both branches, so fortifications under construction
					// also get a progress entry, but only in the player's own area.
					if (buildingVO.IsUnderConstruction && AreaEntity.IsOwnEntity)
					{
						BuildingProgressEntrySignal.Dispatch(dataIBuildingViewNetwork.ConstructionCompletionInSec, ProgressTrackingType.Building, AreaEntity.KingdomType);
					}
				}
			}
		}

		private static void HandleExpansion(List<ExpansionVO> expansions, DataIBuildingViewNetwork building, LocationViewConfiguration config)
		{
			// Both server coordinates are shifted by 180 before conversion into sector
			// coordinates, so (540, 180) becomes (360, 0).
			IntVector2 expansionCoords = ExpansionConverter.ServerCoordsToExpansionSectorCoords(building.X - 180, building.Y - 180, config.ExpansionSizeLong);
			// The expansion direction comes from the XmlId, not from the coordinates.
			ExpansionDirection expansionDirection = ExpansionConverter.IdToExpansionDirection(building.XmlId);
			ExpansionVO item = new ExpansionVO(expansionCoords, expansionDirection);
			expansions.Add(item);
		}
	}
}
