/*
 * Extension methods on BalancingXmlModel that classify building entries and build localisation
 * text ids and preview sprite ids from entry names, using fixed prefixes and suffixes. Building
 * entries derive their ids from Name. Expansion entries choose between two fixed ids by comparing
 * the name with the classic expansion name.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.location.model;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public static class BuildingXmlDataExtension
    {

        private const string BuildingTextIDPrefix = "building_";
        private const string DecorationTextIDPrefix = "decoration_";
        private const string DescriptionPrefix = "buildings_infoDialog_";
        public const string DescriptionSuffix = "_desc";

        // info buildmenu preview
        private const string BuildmenuPreviewTextIdPrefix = "buildmenu_preview_";

        private const string ExpansionName = "classic";
        private const string Expansion = "expansion";
        private const string ExpansionTextId = "construct_construct_expansion_desc";

        private const string PremiumExpansionName = "classic_premium";
        private const string PremiumExpansion = "premiumExpansion";
        private const string PremiumExpansionTextId = "construct_construct_premiumExpansion_desc";

        private const string KeepString = "keep";


        /// <summary>
        /// Decoration status depends on whether the entry's id falls in the mask stored under a
        /// fixed balancing id. The mask is fetched again on every call.
        /// </summary>
        public static bool IsDecoration(this BalancingXmlModel balancingXmlModel, BuildingItemXmlNodeVo buildingItemXmlNodeVo)
        {
            string decorationMask = balancingXmlModel.GetMask(100200005);
            return IdMaskHelper.IsIdInMask(buildingItemXmlNodeVo.Id, decorationMask);;
        }

        /// <summary>
        /// Same rule as ConstructionTypeMapper.IsFortification: the Defence group or the keep
        /// entry. Both must change together or the two classifications will disagree.
        /// </summary>
        public static bool IsFortification(this BalancingXmlModel balancingXmlModel, BuildingItemXmlNodeVo itemXml)
        {
            return itemXml.Group == "Defence" || itemXml.Name == KeepString;
        }

        /// <summary>
        /// returns textId for buildingname
        /// </summary>
        public static string GetBuildingTextId(this BalancingXmlModel balancingXmlModel, BuildingItemXmlNodeVo buildingItemXmlNodeVo)
        {
            // Decoration is checked first, so an entry inside the mask always gets the decoration
            // prefix. For example, the name "tower" outside the mask gives "building_tower".
            if (balancingXmlModel.IsDecoration(buildingItemXmlNodeVo))
                return DecorationTextIDPrefix + buildingItemXmlNodeVo.Name;

            return BuildingTextIDPrefix + buildingItemXmlNodeVo.Name;
        }

        public static string GetBuildingTextId(this BalancingXmlModel balancingXmlModel,
                                               ExpansionItemXmlNodeVo expansionItemXmlNodeVo)
        {
            // Only the exact name "classic" yields the standard expansion text. Every other name,
            // including unknown ones, yields the premium text.
            return expansionItemXmlNodeVo.Name == ExpansionName ? ExpansionTextId : PremiumExpansionTextId;
        }

        public static string GetInfoDescriptionTextId(this BalancingXmlModel balancingXmlModel, BuildingItemXmlNodeVo buildingItemXmlNodeVo)
        {
            // Example: name "farm" gives "buildings_infoDialog_farm_desc".
            return DescriptionPrefix + buildingItemXmlNodeVo.Name + DescriptionSuffix;
        }

        public static string GetInfoDescriptionTextId(this BalancingXmlModel balancingXmlModel,
                                                      ExpansionItemXmlNodeVo expansionItemXmlNodeVo)
        {
            return expansionItemXmlNodeVo.Name == ExpansionName ? "buildings_infoDialog_expansion_desc" : "buildings_infoDialog_premiumExpansion_desc";
        }

        public static string GetPreviewSpriteProviderId(this BalancingXmlModel balancingXmlModel, BuildingItemXmlNodeVo buildingItemXmlNodeVo)
        {
            return BuildmenuPreviewTextIdPrefix + buildingItemXmlNodeVo.Name;
        }

        public static string GetPreviewSpriteProviderId(this BalancingXmlModel balancingXmlModel, ExpansionItemXmlNodeVo expansionItemXmlNodeVo)
        {
            // Same classic-or-premium split as the text ids. The literals equal the preview prefix
            // followed by each expansion name.
            return expansionItemXmlNodeVo.Name == ExpansionName ? "buildmenu_preview_classic" : "buildmenu_preview_classic_premium";
        }
    }
}
