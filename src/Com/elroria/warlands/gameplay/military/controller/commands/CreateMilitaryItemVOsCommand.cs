/*
 * Builds the value objects for one kingdom's military screen and hands them to the view through
 * signals, choosing recruiting, upgrade or hospital content by the injected production type.
 * Execute first records the military type and production type as current in
 * MilitaryProductionModel; CancelMilitaryRecruitingCommand compares queue updates against these
 * values. Level ids come from the own player's soldier or tool levels. For upgrades, a second,
 * parallel list of next-level ids is derived from balancing data, so each unit is sent as a pair
 * of current and next items.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.factories;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.military.controller.commands
{
	public class CreateMilitaryItemVOsCommand : Command
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public MilitaryProductionType MilitaryProductionType { private get; set; }

		[Inject]
		public MilitaryType MilitaryType { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public MilitaryProductionModel MilitaryProductionModel { private get; set; }

		[Inject]
		public MilitaryRecruitingItemVOsCreatedSignal MilitaryRecruitingItemVOsCreatedSignal { private get; set; }

		[Inject]
		public UpgradeMilitaryItemVOsCreatedSignal UpgradeMilitaryItemVOsCreatedSignal { private get; set; }

		[Inject]
		public HospitalItemVOsCreatedSignal HospitalItemVOsCreatedSignal { private get; set; }

		[Inject]
		public MilitaryItemVOFactory MilitaryItemVOFactory { private get; set; }

		[Inject]
		public SetHospitalIndicatorCapacitySignal SetHospitalIndicatorCapacitySignal { private get; set; }

		[Inject]
		public UpdateHealAllButtonSignal UpdateHealAllButtonSignal { private get; set; }

		[Inject]
		public HospitalCostCalculator HospitalCostCalculator { private get; set; }

		public override void Execute()
		{
			MilitaryProductionModel.SetCurrentMilitaryType(MilitaryType);
			MilitaryProductionModel.SetCurrentMilitaryProductionType(MilitaryProductionType);
			// Any production type other than these three creates nothing, though the current types
			// above are still stored.
			switch (MilitaryProductionType)
			{
			case MilitaryProductionType.Recruiting:
				CreateRecruitingItems();
				break;
			case MilitaryProductionType.Upgrade:
				CreateUpgradeItems();
				break;
			case MilitaryProductionType.Healing:
				CreateHospitalItems();
				break;
			}
		}

		private void CreateHospitalItems()
		{
			MilitaryProductionVO militaryProductionVO = new MilitaryProductionVO
			{
				FactionName = GameEntityModel.GetOwnFactionName()
			};
			// Only soldiers get hospital items; for tools ItemVOs stays unset, yet the value
			// object and the heal-all cost and capacity updates are still dispatched.
			if (MilitaryType == MilitaryType.Soldier)
			{
				militaryProductionVO.ItemVOs = MilitaryItemVOFactory.CreateWoundedSoldierItemVOs(KingdomType, MilitaryType, MilitaryProductionType, militaryProductionVO);
			}
			HospitalItemVOsCreatedSignal.Dispatch(KingdomType, militaryProductionVO);
			UpdateHealAllButtonSignal.Dispatch(HospitalCostCalculator.GetHealAllCosts(KingdomType));
			SetHospitalIndicatorCapacitySignal.Dispatch(KingdomType);
		}

		private void CreateRecruitingItems()
		{
			MilitaryProductionVO militaryProductionVO = new MilitaryProductionVO
			{
				FactionName = GameEntityModel.GetOwnFactionName()
			};
			// Any military type other than Soldier or Tool leaves ItemVOs unset.
			if (MilitaryType == MilitaryType.Soldier)
			{
				militaryProductionVO.ItemVOs = MilitaryItemVOFactory.CreateSoldierItemVOs(KingdomType, GetLevelIds(MilitaryType), MilitaryType, MilitaryProductionType);
			}
			else if (MilitaryType == MilitaryType.Tool)
			{
				militaryProductionVO.ItemVOs = MilitaryItemVOFactory.CreateToolItemVOs(KingdomType, GetLevelIds(MilitaryType), MilitaryType, MilitaryProductionType);
			}
			MilitaryRecruitingItemVOsCreatedSignal.Dispatch(KingdomType, militaryProductionVO);
		}

		private void CreateUpgradeItems()
		{
			MilitaryProductionVO militaryProductionVO = new MilitaryProductionVO();
			militaryProductionVO.FactionName = GameEntityModel.GetOwnFactionName();
			// The second value object holds the next-level items; both are built from id lists of
			// equal length and order, so index i in each describes the same unit.
			MilitaryProductionVO militaryProductionVO2 = new MilitaryProductionVO();
			militaryProductionVO2.FactionName = GameEntityModel.GetOwnFactionName();
			List<int> levelIds = GetLevelIds(MilitaryType);
			if (MilitaryType == MilitaryType.Soldier)
			{
				// Current and next-level items come from the same factory call and differ only in
				// the id list.
				militaryProductionVO.ItemVOs = MilitaryItemVOFactory.CreateSoldierItemVOs(KingdomType, levelIds, MilitaryType, MilitaryProductionType);
				militaryProductionVO2.ItemVOs = MilitaryItemVOFactory.CreateSoldierItemVOs(KingdomType, GetUpgradeSoldierIds(levelIds), MilitaryType, MilitaryProductionType);
			}
			else if (MilitaryType == MilitaryType.Tool)
			{
				militaryProductionVO.ItemVOs = MilitaryItemVOFactory.CreateToolItemVOs(KingdomType, levelIds, MilitaryType, MilitaryProductionType);
				militaryProductionVO2.ItemVOs = MilitaryItemVOFactory.CreateToolItemVOs(KingdomType, GetUpgradeToolIds(levelIds), MilitaryType, MilitaryProductionType);
			}
			UpgradeMilitaryItemVOsCreatedSignal.Dispatch(militaryProductionVO, militaryProductionVO2);
		}

		/// <summary>
		/// Maps each level id to the id it upgrades to, keeping the id itself when
		/// UpgradeSoldierLevelID is 0. Example: ids [11, 12], where 11 upgrades to 13 and 12 has no
		/// upgrade, give [13, 12]. An empty input gives an empty list.
		/// </summary>
		private List<int> GetUpgradeSoldierIds(List<int> levelIds)
		{
			List<int> list = new List<int>();
			for (int i = 0; i < levelIds.Count; i++)
			{
				SoldierLevelItemXmlNodeVo soldierLevelItemXmlNodeVo = BalancingXmlModel.GetItemVO(levelIds[i]) as SoldierLevelItemXmlNodeVo;
				if (soldierLevelItemXmlNodeVo.UpgradeSoldierLevelID == 0)
				{
					list.Add(soldierLevelItemXmlNodeVo.Id);
				}
				else
				{
					list.Add(soldierLevelItemXmlNodeVo.UpgradeSoldierLevelID);
				}
			}
			return list;
		}

		/// <summary>
		/// Same mapping for tools, using UpgradeToolLevelID; a 0 keeps the current id, so the
		/// current and next items match for that entry.
		/// </summary>
		private List<int> GetUpgradeToolIds(List<int> levelIds)
		{
			List<int> list = new List<int>();
			for (int i = 0; i < levelIds.Count; i++)
			{
				ToolLevelItemXmlNodeVo toolLevelItemXmlNodeVo = BalancingXmlModel.GetItemVO(levelIds[i]) as ToolLevelItemXmlNodeVo;
				if (toolLevelItemXmlNodeVo.UpgradeToolLevelID == 0)
				{
					list.Add(toolLevelItemXmlNodeVo.Id);
				}
				else
				{
					list.Add(toolLevelItemXmlNodeVo.UpgradeToolLevelID);
				}
			}
			return list;
		}

		private List<int> GetLevelIds(MilitaryType type)
		{
			// Soldier selects the player's soldier levels; every other type falls back to tool
			// levels.
			return (type == MilitaryType.Soldier) ? GameEntityModel.OwnPlayer.SoldierLevels : GameEntityModel.OwnPlayer.ToolLevels;
		}
	}
}
