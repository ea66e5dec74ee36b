/*
 * Turns building balancing data into view objects for the active area's upgrade flow.
 * GetBuildingXmlId finds which level of a building's upgrade chain the area holds. It checks the
 * entry from GetBuildingUnderConstruction first, then walks down the chain of lower levels.
 * GetUpgradeBuildingVO pairs a building's current level with the next one and adds a preview
 * asset, scaled duration, skip cost, required costs and stat comparisons. The strange injector
 * must fill the injected models and factories before either method runs.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets;
using com.elroria.warlands.gameplay.location.view.UI.upgrade.vo;
using com.elroria.warlands.gameplay.location.view.UI.vos;
using com.elroria.warlands.gameplay.player.controller;
using Elroria.Core.Localization;
using strange.extensions.context.api;
using UnityEngine;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using System.Linq;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public class BuildingVOProvider
    {

        [Inject]
        public GameEntityModel GameEntityModel { get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { get; set; }

        [Inject]
        public BuildingDataProvider BuildingDataProvider { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { get; set; }

        [Inject]
        public CostChecker CostChecker { get; set; }

        [Inject]
        public BuildingWidgetsVOFactory BuildingWidgetsVOFactory { get; set; }

        /// <summary>
        /// Finds which level of the xmlId chain is present in the active area. The entry from
        /// GetBuildingUnderConstruction counts only if it is exactly the requested level. Otherwise
        /// each lower level is checked in turn, nearest first, against the area's constructions.
        /// Example: asking for level 3 of a chain 3→2→1 while the area holds level 2 sets
        /// buildingVO to that entry and returns level 2's id. With no match, buildingVO is null and
        /// the lowest level's id is returned, because item ends on the entry whose
        /// DowngradeBuildingId is 0.
        /// </summary>
        public int GetBuildingXmlId(int xmlId, out BuildingVO buildingVO)
        {
            AreaEntity areaEntity = GameEntityModel.OwnActiveArea;
            BuildingItemXmlNodeVo item = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(xmlId);
            int upgradeBuldidngXmlId = item.Id;
            buildingVO = areaEntity.GetBuildingUnderConstruction();
            if (buildingVO != null && buildingVO.XmlID == upgradeBuldidngXmlId)
            {
                return buildingVO.XmlID;
            }
            List<BuildingVO> constructions = areaEntity.GetConstructions(ConstructionType.None);
            upgradeBuldidngXmlId = item.DowngradeBuildingId;
            // A DowngradeBuildingId of 0 ends the chain. The search starts one level below the
            // requested id, so the requested level itself is matched only through the
            // under-construction check.
            while (upgradeBuldidngXmlId != 0)
            {
                for (int i = 0; i < constructions.Count; i++)
                {
                    if (constructions[i].XmlID == upgradeBuldidngXmlId)
                    {
                        buildingVO = constructions[i];
                        return buildingVO.XmlID;
                    }
                }
                item = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(upgradeBuldidngXmlId);
                upgradeBuldidngXmlId = item.DowngradeBuildingId;
            }
            buildingVO = null;
            return item.Id;
        }

        /// <summary>
        /// Returns null when the building has no next level. Otherwise the preview is either a
        /// sprite id, with no GameObject, for fortifications flagged for sprite previews, or a 3D
        /// asset whose BuildingInfoComponent is tagged with this building's token. Exactly one of
        /// PreviewGameObject and PreviewSpriteId is set.
        /// </summary>
        public UpgradeBuildingVO GetUpgradeBuildingVO(IBasicBuildingVO buildingVO)
        {
            BuildingItemXmlNodeVo currentLevel;
            BuildingItemXmlNodeVo nextLevel;
            if (TryFindCurrentAndNextLevel(buildingVO, out currentLevel, out nextLevel) == false)
                return null;

            GameObject buildingItemGo;
            string buildingItemPreviewSpriteId = null;
            if (BalancingXmlModel.IsFortification(nextLevel) && BuildingDataProvider.FortificationPreviewIsSprite(nextLevel.Name))
            {
                buildingItemPreviewSpriteId = BuildingDataProvider.GetFortificationPreviewSpriteAssetId(nextLevel.Name, nextLevel.AssetLevel);
                buildingItemGo = null;
            }
            else
            {
                BuildingInfoComponent info = BuildingDataProvider.GetBuilding3DAsset(nextLevel.Name, nextLevel.AssetLevel, false);
                info.BuildingToken = buildingVO.Token;
                buildingItemGo = info.gameObject;
            }

            AreaEntity activeArea = GameEntityModelReader.ActiveArea;
            // The cost duration and the displayed time both use the active area's speed scaling.
            // The premium skip cost adds the time-based cost to the direct skip cost of the next
            // level's cost entries.
            int duration = ConstructionDuractionCalculator.CalculateBuildingDuration(activeArea, nextLevel.BuildDuration);

            var nextLevelCosts = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(nextLevel.Id);
            var premiumSkipCost = CostChecker.CalculatePremiumSkipCost(duration)+CostChecker.CalculateResourceDirectSkipCost(nextLevelCosts.Costs.Cast<ICostXMLNodeVO>().ToList());

            return new UpgradeBuildingVO
                {
                    BuildingVO = buildingVO,
                    NextBuildingVO = nextLevel,
                    BuildingTextId = BuildingDataProvider.GetTextId(buildingVO.Name),
                    UpgradeTime = ConstructionDuractionCalculator.GetLocalizedCalculateBuildingDuration(activeArea, nextLevel.BuildDuration),
                    PremiumSkipCost = premiumSkipCost,
                    ReqCost = BuildingWidgetsVOFactory.GetCosts(nextLevel, true, 1f),
                    StatsList = BuildingWidgetsVOFactory.CreateStatsList(currentLevel, nextLevel),
                    PreviewGameObject = buildingItemGo,
                    PreviewSpriteId = buildingItemPreviewSpriteId,
                };
        }

        /// <summary>
        /// An UpgradeBuildingID of 0 marks the top level: current is still filled, next is null and
        /// the result is false.
        /// </summary>
        private bool TryFindCurrentAndNextLevel(IBasicBuildingVO buildingVO, out BuildingItemXmlNodeVo current, out BuildingItemXmlNodeVo next)
        {
            current = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(buildingVO.XmlID);
            if (current.UpgradeBuildingID != 0)
            {
                next = BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(current.UpgradeBuildingID);
                return true;
            }
            next = null;
            return false;
        }
    }
}
