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
    /// The balancing data of the items XML (an ItemsXmlVO asset), indexed by item id. Every item of
    /// every section is reachable by its id; id masks select groups of items by id.
    /// </summary>
    public class BalancingXmlModel
    {
        public const string ItemsXmlResourcePath = "ItemsXml";
        private const int SightRadiusPropertyId = 101100014;

        private readonly Dictionary<int, ItemXmlNodeVO> itemsById = new Dictionary<int, ItemXmlNodeVO>();
        private readonly List<ItemXmlNodeVO> itemsInFileOrder = new List<ItemXmlNodeVO>();
        private ItemsXmlVO itemsXml;

        public BalancingXmlModel() : this(Resources.Load<ItemsXmlVO>(ItemsXmlResourcePath)) { }

        public BalancingXmlModel(ItemsXmlVO itemsXml)
        {
            this.itemsXml = itemsXml ?? ScriptableObject.CreateInstance<ItemsXmlVO>();
            // Each public list of the asset is one section; an id seen twice keeps its first item.
            foreach (FieldInfo field in typeof(ItemsXmlVO).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                IEnumerable section = field.GetValue(this.itemsXml) as IEnumerable;
                if (section == null) continue;
                foreach (object entry in section)
                {
                    ItemXmlNodeVO item = entry as ItemXmlNodeVO;
                    if (item == null || itemsById.ContainsKey(item.Id)) continue;
                    itemsById[item.Id] = item;
                    itemsInFileOrder.Add(item);
                }
            }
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

        /// <summary>
        /// The item with this id if it is a T, else null.
        /// </summary>
        public T GetItemVO<T>(int id) where T : class
        {
            ItemXmlNodeVO item;
            itemsById.TryGetValue(id, out item);
            return item as T;
        }

        public ItemXmlNodeVO GetItemVOById(int id)
        {
            return GetItemVO<ItemXmlNodeVO>(id);
        }

        public PropertyItemXmlNodeVO GetPropertyItemVOById(int id)
        {
            return GetItemVO<PropertyItemXmlNodeVO>(id);
        }

        public bool TryGetVOById<T>(int id, out T vo) where T : class
        {
            vo = GetItemVO<T>(id);
            return vo != null;
        }

        /// <summary>
        /// Every item of type T in file order.
        /// </summary>
        public List<T> GetItemVOs<T>() where T : class
        {
            List<T> result = new List<T>();
            foreach (ItemXmlNodeVO item in itemsInFileOrder)
            {
                T typed = item as T;
                if (typed != null) result.Add(typed);
            }
            return result;
        }

        /// <summary>
        /// The mask text ("1011XXXX") of the id mask item with this id; null for an unknown id.
        /// </summary>
        public string GetMask(int maskId)
        {
            IdMaskItemXmlNodeVO mask = GetItemVO<IdMaskItemXmlNodeVO>(maskId);
            return mask != null ? mask.Mask : null;
        }

        public bool IsIdInMask(int id, int maskId)
        {
            return IdMaskHelper.IsIdInMask(id, GetMask(maskId));
        }

        public List<int> GetItemIdsByMask(int maskId)
        {
            string mask = GetMask(maskId);
            List<int> result = new List<int>();
            foreach (ItemXmlNodeVO item in itemsInFileOrder)
            {
                if (IdMaskHelper.IsIdInMask(item.Id, mask)) result.Add(item.Id);
            }
            return result;
        }

        public List<T> GetItemsByIdMask<T>(int maskId) where T : class
        {
            List<T> result = new List<T>();
            foreach (int id in GetItemIdsByMask(maskId))
            {
                T typed = GetItemVO<T>(id);
                if (typed != null) result.Add(typed);
            }
            return result;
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
