using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets;
using com.elroria.warlands.gameplay.location.view.UI.info.vos;
using com.elroria.warlands.uiSystem;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.location.view.UI.info
{
	/// <summary>
	/// The info dialog of a building or an expansion of the balancing data, as the build menu and
	/// the ring menu open it: its name and description, and one level at a time (its level, stats and
	/// preview), whose buttons go to the level below and the level above.
	/// </summary>
	public class BuildingInfoDialogMediator : ADialogMediator<BuildingInfoDialogView, BuildingInfoDialogPropertiesVO>
	{
		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public BuildingWidgetsVOFactory BuildingWidgetsVOFactory { private get; set; }

		private BuildingInfoViewVO shownLevel;

		protected override void OnOpen()
		{
			View.LeftClicked += ShowLevelBelow;
			View.RightClicked += ShowLevelAbove;
		}

		protected override void OnClose()
		{
			View.LeftClicked -= ShowLevelBelow;
			View.RightClicked -= ShowLevelAbove;
		}

		protected override void OnDialogPropertiesUpdate()
		{
			var building = CurrentProperties.SourceNodeVo as BuildingItemXmlNodeVo;
			var expansion = CurrentProperties.SourceNodeVo as ExpansionItemXmlNodeVo;
			if (building != null)
			{
				View.SetCommonData(BalancingXmlModel.GetInfoDescriptionTextId(building), Localize.Text(BalancingXmlModel.GetBuildingTextId(building)));
				Show(CreateLevels(building));
			}
			else if (expansion != null)
			{
				// An expansion has no levels and no stats.
				View.SetCommonData(BalancingXmlModel.GetInfoDescriptionTextId(expansion), Localize.Text(BalancingXmlModel.GetBuildingTextId(expansion)));
				Show(new BuildingInfoViewVO { PreviewSpriteID = BalancingXmlModel.GetPreviewSpriteProviderId(expansion) });
			}
		}

		private void Show(BuildingInfoViewVO level)
		{
			shownLevel = level;
			View.SetCurrentLevelData(level);
		}

		private void ShowLevelBelow()
		{
			if (shownLevel != null && shownLevel.Downgrade != null)
			{
				Show(shownLevel.Downgrade);
			}
		}

		private void ShowLevelAbove()
		{
			if (shownLevel != null && shownLevel.Upgrade != null)
			{
				Show(shownLevel.Upgrade);
			}
		}

		/// <summary>
		/// The building's level, linked with the levels below and above it (the data's downgrade and
		/// upgrade ids).
		/// </summary>
		private BuildingInfoViewVO CreateLevels(BuildingItemXmlNodeVo building)
		{
			BuildingInfoViewVO shown = CreateLevel(building);
			BuildingInfoViewVO level = shown;
			for (BuildingItemXmlNodeVo below = GetBuilding(building.DowngradeBuildingId); below != null; below = GetBuilding(below.DowngradeBuildingId))
			{
				level.Downgrade = CreateLevel(below);
				level.Downgrade.Upgrade = level;
				level = level.Downgrade;
			}
			level = shown;
			for (BuildingItemXmlNodeVo above = GetBuilding(building.UpgradeBuildingID); above != null; above = GetBuilding(above.UpgradeBuildingID))
			{
				level.Upgrade = CreateLevel(above);
				level.Upgrade.Downgrade = level;
				level = level.Upgrade;
			}
			return shown;
		}

		private BuildingInfoViewVO CreateLevel(BuildingItemXmlNodeVo building)
		{
			return new BuildingInfoViewVO
			{
				Level = building.Level,
				StatsEntryVos = BuildingWidgetsVOFactory.CreateStatsList(building),
				PreviewSpriteID = BalancingXmlModel.GetPreviewSpriteProviderId(building)
			};
		}

		private BuildingItemXmlNodeVo GetBuilding(int id)
		{
			return id != 0 ? BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(id) : null;
		}
	}
}
