/*
 * Fills a dictionary that already holds a list for every category, first with buildings, then with
 * expansions, then adds the wall level and the construction in progress. Each entry is built field
 * by field and only then gets its lock reason, which reads the entry's own level and count fields.
 * The player, the area and the progress are read on each call, so every call returns fresh data.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.player.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.model;

namespace com.elroria.warlands.buildings
{
	/// <summary>
	/// Builds the build menu's data for the own castle: the first level of every building of the
	/// castle's kingdom in the category its catalogue names (ShopCategory), fortifications among
	/// them, the expansions in their own tab, and the construction in progress. An entry is locked
	/// below its required player level, or when as many as its maximum count (0: no limit) stand.
	/// </summary>
	public class BuildMenuViewDataFactory
	{
		/// <summary>
		/// The id of the area value read into FreeSkipTime.
		/// </summary>
		private const int FreeSkipSecondsPropertyId = 101100064;

		[Inject]
		public ProgressTrackingModel ProgressTrackingModel { get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public BalancingXmlModel BalancingXmlModel { private get; set; }

		[Inject]
		public BuildingDataProvider BuildingDataProvider { private get; set; }

		[Inject]
		public BuildingWidgetsVOFactory BuildingWidgetsVOFactory { private get; set; }

		[Inject]
		public CostChecker CostChecker { private get; set; }

		public BuildMenuViewDataVO GetViewData()
		{
			AreaEntity area = GameEntityModel.OwnActiveArea;
			var data = new BuildMenuViewDataVO { ItemData = new Dictionary<BuildMenuCategory, List<BuildMenuItemVO>>() };
			// Every category gets a list up front, so the Add calls below never miss a key and an
			// empty category still has a list.
			foreach (BuildMenuCategory category in Enum.GetValues(typeof(BuildMenuCategory)))
			{
				data.ItemData[category] = new List<BuildMenuItemVO>();
			}

			foreach (BuildingItemXmlNodeVo node in BalancingXmlModel.GetItemVOs<BuildingItemXmlNodeVo>())
			{
				BuildMenuCategory category;
				// Only nodes with DowngradeBuildingId 0 pass. The category is parsed ignoring
				// case; a node with an unknown name, or one that names Expansion, is skipped here,
				// because expansions come only from their own nodes.
				if (node.DowngradeBuildingId != 0 || node.OnlyInEvent || !IsInKingdom(node.AvailableInKingdomIds, area)
					|| !Enum.TryParse(node.ShopCategory, true, out category) || category == BuildMenuCategory.Expansion)
				{
					continue;
				}
				data.ItemData[category].Add(CreateBuildingItem(node, area));
			}

			foreach (ExpansionItemXmlNodeVo node in BalancingXmlModel.GetItemVOs<ExpansionItemXmlNodeVo>())
			{
				if (IsInKingdom(node.AvailableInKingdomIds, area))
				{
					data.ItemData[BuildMenuCategory.Expansion].Add(CreateExpansionItem(node, area));
				}
			}

			FortificationBuildingVO wall = area.WallVO;
			// An area without a wall gets level 0.
			data.CurrentWallLevel = wall != null ? wall.Level : 0;
			AddProgress(data, area);
			return data;
		}

		private static bool IsInKingdom(List<int> kingdomIds, AreaEntity area)
		{
			// A null or empty list means every kingdom; otherwise one id whose kingdom type
			// matches the area's is enough.
			return kingdomIds == null || kingdomIds.Count == 0 || kingdomIds.Exists(id => KingdomTypeIdConverter.ConvertToKingdomType(id) == area.KingdomType);
		}

		private BuildMenuItemVO CreateBuildingItem(BuildingItemXmlNodeVo node, AreaEntity area)
		{
			int bought = 0;
			// Counts the area's constructions whose name matches the node's, e.g. two standing
			// entries with the node's name give BoughtAmount 2.
			foreach (BuildingVO construction in area.GetConstructions(ConstructionType.None))
			{
				if (construction.Name == node.Name)
				{
					bought++;
				}
			}
			var item = new BuildMenuItemVO
			{
				MenuItemType = BalancingXmlModel.IsFortification(node) ? BuildMenuItemType.Fortification : BuildMenuItemType.Building,
				XmlId = node.Id,
				ItemXmlName = node.Name,
				TextID = BalancingXmlModel.GetBuildingTextId(node),
				PreviewSpriteAssetId = BuildingDataProvider.GetBuildingPreviewSpriteID(node.Name),
				CostEntries = BuildingWidgetsVOFactory.GetCosts(node),
				BuildDuration = area.GetLocalizedCalculateBuildingDuration(node.BuildDuration),
				RequiredLevel = node.RequiredLevel,
				AllowedAmount = node.MaximumCount > 0 ? node.MaximumCount : -1,
				BoughtAmount = bought
			};
			// Set last, because it reads RequiredLevel, AllowedAmount and BoughtAmount from the
			// finished item.
			item.LockReason = GetLockReason(item);
			return item;
		}

		private BuildMenuItemVO CreateExpansionItem(ExpansionItemXmlNodeVo node, AreaEntity area)
		{
			var item = new BuildMenuItemVO
			{
				MenuItemType = BuildMenuItemType.Expansion,
				XmlId = node.Id,
				ItemXmlName = node.Name,
				TextID = BalancingXmlModel.GetBuildingTextId(node),
				PreviewSpriteAssetId = BuildingDataProvider.GetBuildingPreviewSpriteID(node.Name),
				CostEntries = BuildingWidgetsVOFactory.GetCosts(node),
				RequiredLevel = node.RequiredLevel,
				AllowedAmount = -1
			};
			// Expansions have no count limit, so only the level can lock them.
			item.LockReason = GetLockReason(item);
			return item;
		}

		private BuildMenuLockReason GetLockReason(BuildMenuItemVO item)
		{
			PlayerEntity player = GameEntityModel.OwnPlayer;
			// The level is checked first, so an entry that is both too high and at its maximum
			// reports NotRequiredLevel; without a player no level lock applies.
			if (player != null && player.GetLevel() < item.RequiredLevel)
			{
				return BuildMenuLockReason.NotRequiredLevel;
			}
			// With MaximumCount 2 and BoughtAmount 2 the entry locks; at -1 it never does.
			if (item.AllowedAmount != -1 && item.BoughtAmount >= item.AllowedAmount)
			{
				return BuildMenuLockReason.MaximumAmountReached;
			}
			return BuildMenuLockReason.None;
		}

		private void AddProgress(BuildMenuViewDataVO data, AreaEntity area)
		{
			data.TrackingVOReader = ProgressTrackingModel.GetProgress(ProgressTrackingType.Building, area.KingdomType);
			// FreeSkipTime and PlayerHasMinuteSkips are set even when nothing is under
			// construction.
			data.FreeSkipTime = (float)area.GetValue(FreeSkipSecondsPropertyId);
			PlayerEntity player = GameEntityModel.OwnPlayer;
			data.PlayerHasMinuteSkips = player != null && player.GetMinuteSkipItems().Count > 0;
			BuildingVO construction = area.GetBuildingUnderConstruction();
			// The remaining fields stay at their defaults unless there is both progress and a
			// construction.
			if (data.TrackingVOReader == null || construction == null)
			{
				return;
			}
			data.ProgressBuildingTextID = BalancingXmlModel.GetBuildingTextId(construction.XmlNode);
			data.ProgressBuildingImageID = BuildingDataProvider.GetBuildingPreviewSpriteID(construction.Name);
			data.ProgressBuildingLevel = construction.Level;
			data.ProgressBuildingStatus = construction.BuildingStatus;
			// The premium skip cost follows the remaining seconds of the tracked progress.
			data.HcBuildingSkipCosts = CostChecker.CalculatePremiumSkipCost(data.TrackingVOReader.RemainingSeconds);
			// Help is offered only to a player in an alliance while more time remains than the
			// free skip covers: 300 seconds left with FreeSkipTime 240 allows it, 200 does not.
			data.IsAllianceHelpAllowed = GameEntityModel.OwnAlliance != null && data.TrackingVOReader.RemainingSeconds > data.FreeSkipTime;
		}
	}
}
