using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.allianceHelp;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;
using com.elroria.warlands.gameplay.progressTracking.vos;

namespace com.elroria.warlands.ringMenu
{
	/// <summary>
	/// Builds the ring menu's status for a building of the own castle. A building under
	/// construction offers the skips (free once the remaining time is within the area's free skip
	/// time) and, in an alliance, the alliance help until it is asked; a burning one the repairs; a
	/// ready one its upgrade (greyed out below the next level's required player level), demolish
	/// when the catalogue allows it, store for decorations and the military buttons of a military
	/// building. Info is always offered.
	/// </summary>
	public class LocationRingMenuStatusVOFactory
	{
		private const int FreeSkipSecondsPropertyId = 101100064;
		private const int RecruitmentSlotsPropertyId = 101100027;
		private const int ToolProductionSlotsPropertyId = 101100030;
		private const int HealingSlotsPropertyId = 101100161;

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public ProgressTrackingModel ProgressTrackingModel { private get; set; }

		[Inject]
		public CostChecker CostChecker { private get; set; }

		[Inject]
		public AllianceHelpModel AllianceHelpModel { private get; set; }

		public LocationRingMenuStatusVO CreateStatusVO(IBasicBuildingVO building)
		{
			var status = new LocationRingMenuStatusVO
			{
				TitleTextId = BalancingXmlModel.GetBuildingTextId(building.XmlNode),
				Level = building.Level,
				BuildingStatus = building.BuildingStatus,
				ButtonsToView = new List<BuildingSelectionButtonType> { BuildingSelectionButtonType.Info },
				ButtonsToGreyOut = new List<BuildingSelectionButtonType>(),
				TimeTillFreeSkip = -1f
			};

			if (building.IsUnderConstruction)
			{
				AddSkips(status, building);
			}
			else if (building.BuildingStatus == BuildingStatus.Burning)
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.Repair);
				status.ButtonsToView.Add(BuildingSelectionButtonType.RepairAll);
			}
			else if (building.BuildingStatus == BuildingStatus.Ready)
			{
				AddReadyButtons(status, building);
			}
			return status;
		}

		private void AddSkips(LocationRingMenuStatusVO status, IBasicBuildingVO building)
		{
			IProgressTrackingVOReader progress = ProgressTrackingModel.GetProgress(ProgressTrackingType.Building, GameEntityModelReader.OwnActiveArea.KingdomType);
			float remainingSeconds = progress != null ? progress.RemainingSeconds : 0f;
			float freeSkipSeconds = (float)GameEntityModelReader.OwnActiveArea.GetValue(FreeSkipSecondsPropertyId);
			if (remainingSeconds <= freeSkipSeconds)
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.FreeSkip);
			}
			else
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.Skip);
				status.ButtonsToView.Add(BuildingSelectionButtonType.MinuteSkip);
				status.HardCurrencySkipAmount = CostChecker.CalculatePremiumSkipCost(remainingSeconds);
				status.TimeTillFreeSkip = remainingSeconds - freeSkipSeconds;
			}
			PlayerEntity player = GameEntityModelReader.OwnPlayer;
			// Help is asked once per construction: not while the alliance holds this one's request.
			if (player != null && player.Parent is AllianceEntity && AllianceHelpModel.GetAllianceHelpVO(player.PlayerData.PlayerId, player.Parent.GameEntityToken.EntityId, GameEntityModelReader.OwnActiveArea.GameEntityToken.EntityId, building.XmlID) == null)
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.AllianceHelp);
			}
		}

		private void AddReadyButtons(LocationRingMenuStatusVO status, IBasicBuildingVO building)
		{
			BuildingItemXmlNodeVo node = building.XmlNode;
			if (node.UpgradeBuildingID != 0)
			{
				BuildingItemXmlNodeVo next = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(node.UpgradeBuildingID);
				status.ButtonsToView.Add(BuildingSelectionButtonType.Upgrade);
				if (next != null)
				{
					status.RequieredUpgradeLevel = next.RequiredLevel;
					PlayerEntity player = GameEntityModelReader.OwnPlayer;
					if (player != null && player.GetLevel() < next.RequiredLevel)
					{
						status.ButtonsToGreyOut.Add(BuildingSelectionButtonType.Upgrade);
					}
				}
			}
			if (node.Demolishable)
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.Demolish);
			}
			if (building.Token.ConstructionType == ConstructionType.Decoration)
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.Store);
			}
			AddMilitaryButtons(status, node);
		}

		/// <summary>
		/// A building that gives the area recruiting slots (the barracks) recruits and upgrades
		/// soldiers and assigns them to the heroes, one that gives tool production slots produces
		/// and upgrades boosters, one that gives healing slots (the hospital) heals.
		/// </summary>
		private static void AddMilitaryButtons(LocationRingMenuStatusVO status, BuildingItemXmlNodeVo node)
		{
			BuffXmlNodeVO buff;
			if (node.TryGetBuffById(RecruitmentSlotsPropertyId, out buff))
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.RecruitUnits);
				status.ButtonsToView.Add(BuildingSelectionButtonType.UpgradeUnits);
				status.ButtonsToView.Add(BuildingSelectionButtonType.AssignUnits);
			}
			if (node.TryGetBuffById(ToolProductionSlotsPropertyId, out buff))
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.ProduceBooster);
				status.ButtonsToView.Add(BuildingSelectionButtonType.UpgradeBoosters);
			}
			if (node.TryGetBuffById(HealingSlotsPropertyId, out buff))
			{
				status.ButtonsToView.Add(BuildingSelectionButtonType.HealUnits);
			}
		}
	}
}
