/*
 * Maps building balancing entries to ConstructionType by exact name, falling back to a decoration
 * id mask, and exposes the list of fortification types. The mask is static state that Init fills
 * from the balancing model.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.gameEntity.helpers;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public static class ConstructionTypeMapper
    {
        private const string TowerString = "tower";
        private const string GateString = "gatehouse";
        private const string MoatString = "moat";
        private const string WallString = "wall";
        private const string KeepString = "keep";

        /// <summary>
        /// Null until Init runs. GetTypeForBuildingItemXml relies on it for every entry not matched
        /// by name.
        /// </summary>
        private static string decorationMask;

        private static Dictionary<string, int> og;

        //Cache first. Use cached value onward.
        private static ConstructionType[] fortificationConstructionTypes = new[]
        {
            ConstructionType.Keep, ConstructionType.Gate, ConstructionType.Moat, ConstructionType.Wall,
            ConstructionType.Tower
        };

        public static void Init(BalancingXmlModel xmlModel)
        {
            decorationMask = xmlModel.GetMask(100200005);
        }

        /// <summary>
        /// Name matches are tested before the mask, so a tower, gate, moat, wall or keep is never
        /// reported as Decoration even if its id is in the mask.
        /// </summary>
        public static ConstructionType GetTypeForBuildingItemXml(BuildingItemXmlNodeVo itemXml)
        {
            switch (itemXml.Name)
            {
                case TowerString:
                    return ConstructionType.Tower;
                case GateString:
                    return ConstructionType.Gate;
                case MoatString:
                    return ConstructionType.Moat;
                case WallString:
                    return ConstructionType.Wall;
                case KeepString:
                    return ConstructionType.Keep;
                default:
                    if (IdMaskHelper.IsIdInMask(itemXml.Id, decorationMask)) return ConstructionType.Decoration;
                    return ConstructionType.Building;
            }
        }

        public static bool IsFortification(BuildingItemXmlNodeVo itemXml)
        {
            return itemXml.Group == "Defence" || itemXml.Name == KeepString;
        }

        /// <summary>
        /// Returns a fresh copy on each call, so callers may modify the list without altering the
        /// cached array.
        /// </summary>
        public static List<ConstructionType> FortificationConstructionTypes
        {
            get { return new List<ConstructionType>(fortificationConstructionTypes); }
        }
    }
}
