using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.idMasks;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.worldmap;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.model
{
    /// <summary>
    /// Loading of the items XML asset and the lookups typed to its sections.
    /// </summary>
    public partial class BalancingXmlModel
    {
        public const string ItemsXmlResourcePath = "ItemsXml";
        private const int SightRadiusPropertyId = 101100014;

        private ItemsXmlVO itemsXml;

        public BalancingXmlModel(ItemsXmlVO itemsXml)
        {
            Load(itemsXml);
        }

        partial void LoadItems()
        {
            Load(Resources.Load<ItemsXmlVO>(ItemsXmlResourcePath));
        }

        /// <summary>
        /// Each public list of the asset is one section. The buildings' construction types are
        /// told apart by the loaded decoration mask (ConstructionTypeMapper).
        /// </summary>
        private void Load(ItemsXmlVO items)
        {
            itemsXml = items ?? ScriptableObject.CreateInstance<ItemsXmlVO>();
            foreach (FieldInfo field in typeof(ItemsXmlVO).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                IEnumerable section = field.GetValue(itemsXml) as IEnumerable;
                if (section != null) AddSection(section);
            }
            com.elroria.warlands.gameplay.location.helpers.ConstructionTypeMapper.Init(this);
        }

        public string Version
        {
            get { return itemsXml.VersionInfo != null && itemsXml.VersionInfo.Version != null ? itemsXml.VersionInfo.Version.Value : ""; }
        }

        public string Date
        {
            get { return itemsXml.VersionInfo != null && itemsXml.VersionInfo.Date != null ? itemsXml.VersionInfo.Date.Value : ""; }
        }

        public int MaxPlayerLevel
        {
            get
            {
                int max = 0;
                foreach (PlayerLevelItemXmlNodeVo level in itemsXml.Playerlevels)
                {
                    if (level.Level > max) max = level.Level;
                }
                return max;
            }
        }

        public PropertyItemXmlNodeVO GetPropertyItemVOById(int id)
        {
            return GetItemVO<PropertyItemXmlNodeVO>(id);
        }

        public bool TryGetPlayerLevelNodeByNumber(int level, out PlayerLevelItemXmlNodeVo levelVo)
        {
            levelVo = itemsXml.Playerlevels.Find(node => node.Level == level);
            return levelVo != null;
        }

        /// <summary>
        /// Level of a unit level or building, tier of a unit; 0 and false for any other item.
        /// </summary>
        public bool TryGetLevelOrTierOfItemByID(int id, out int level)
        {
            ItemXmlNodeVO item = GetItemVOById(id);
            level = 0;
            if (item is IUnitLevelItemXmlNodeVo) level = ((IUnitLevelItemXmlNodeVo)item).Level;
            else if (item is IUnitItemXmlNodeVo) level = ((IUnitItemXmlNodeVo)item).Tier;
            else if (item is BuildingItemXmlNodeVo) level = ((BuildingItemXmlNodeVo)item).Level;
            else return false;
            return true;
        }

        /// <summary>
        /// The unit's level row among the player's upgrade level ids; without one, the unit's lowest
        /// level row.
        /// </summary>
        public T GetUnitLevelVo<T>(IUnitItemXmlNodeVo unit, List<int> upgradeLevels) where T : ItemXmlNodeVO, IUnitLevelItemXmlNodeVo
        {
            if (upgradeLevels != null)
            {
                foreach (int levelId in upgradeLevels)
                {
                    T level = GetItemVO<T>(levelId);
                    if (level != null && level.UnitId == unit.Id) return level;
                }
            }
            T lowest = null;
            foreach (T level in GetItemVOs<T>())
            {
                if (level.UnitId == unit.Id && (lowest == null || level.Level < lowest.Level)) lowest = level;
            }
            return lowest;
        }

        /// <summary>
        /// Player level that the next upgrade of the building needs; -1 when it has none.
        /// </summary>
        public int GetReqUpgradeBuildingLevel(BuildingItemXmlNodeVo building)
        {
            BuildingItemXmlNodeVo upgrade = building != null ? GetItemVO<BuildingItemXmlNodeVo>(building.UpgradeBuildingID) : null;
            return upgrade != null ? upgrade.RequiredLevel : -1;
        }

        /// <summary>
        /// The sight radius buff of the tile type named after the terrain (0 without one).
        /// </summary>
        public int GetSightRadiusModifier(TerrainType terrainType)
        {
            foreach (TileTypesXmlNodeVO tileType in itemsXml.TileTypes)
            {
                if (!string.Equals(tileType.Name, terrainType.ToString(), System.StringComparison.OrdinalIgnoreCase)) continue;
                foreach (BuffXmlNodeVO buff in tileType.Buffs)
                {
                    if (buff.PropertyID == SightRadiusPropertyId) return (int)buff.Value;
                }
            }
            return 0;
        }
    }
}
