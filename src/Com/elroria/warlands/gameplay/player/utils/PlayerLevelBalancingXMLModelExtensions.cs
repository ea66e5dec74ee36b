/*
 * Extension methods on BalancingXmlModel that work out what a player gains on reaching a given
 * level: a gem amount, production-building slot types, expansions, and new or upgraded buildings
 * grouped by kingdom. Each method scans item ids from GetItemIdsByMask or level nodes, filters
 * them by the new level and returns a freshly built result, so no state carries over between
 * calls. GetPlayerLevelUpUpgradedBuildings takes the result of GetPlayerLevelUpNewBuildings for
 * the same level, so that method must run first for its exclusion to take effect.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.player.utils
{
    public static class PlayerLevelBalancingXMLModelExtensions
    {
        /// <summary>
        /// Returns the Amount of the first reward with the fixed XmlID, taken from the first level
        /// node whose Level equals newLevel. It returns 0 when no node or no such reward matches.
        /// </summary>
        public static int GetPlayerLevelUpGemsAmount(this BalancingXmlModel balancingXmlModel, int newLevel)
        {
            List<int> playerLevelItemIDs = balancingXmlModel.GetItemIdsByMask(100100010);

            int result = 0;

            for (int i = 0; i < playerLevelItemIDs.Count; i++)
            {
                int itemID = playerLevelItemIDs[i];
                PlayerLevelItemXmlNodeVo levelData = balancingXmlModel.GetItemVO<PlayerLevelItemXmlNodeVo>(itemID);

                // Only the first node at this level is used. The break below ends the scan even
                // when that node has no matching reward, so a later node with the same level is
                // never read.
                if (levelData != null && levelData.Level == newLevel)
                {
                    QuestRewardXmlNodeVO gemsRewardNodeVo = null;
                    foreach (var reward in levelData.Rewards)
                    {
                        if (reward.XmlID == 101100000)
                        {
                            gemsRewardNodeVo = reward;
                            break;
                        }
                    }
                    
                    // A level that has no matching reward leaves result at 0.
                    if (gemsRewardNodeVo != null)
                    {
                        result = gemsRewardNodeVo.Amount;    
                    }

                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Lists the resource types whose slot property goes up between level newLevel - 1 and
        /// newLevel. The list comes back empty for newLevel 1, or when either node is missing.
        /// </summary>
        public static List<ResourceType> GetPlayerLevelUpProductionBuildingSlots(this BalancingXmlModel balancingXmlModel, int newLevel)
        {
            List<ResourceType> productionBuildingSlotTypes = new List<ResourceType>();
            
            PlayerLevelItemXmlNodeVo newLevelNode, oldLevelNode;
            // Both nodes are needed because a slot counts only when its value grows compared with
            // the previous level.
            if (!balancingXmlModel.TryGetPlayerLevelNodeByNumber(newLevel, out newLevelNode) ||
                !balancingXmlModel.TryGetPlayerLevelNodeByNumber(newLevel - 1, out oldLevelNode))
            {
                return productionBuildingSlotTypes;
            }

            List<BuffXmlNodeVO> newBuffs = newLevelNode.Buffs;
            List<BuffXmlNodeVO> oldBuffs = oldLevelNode.Buffs;

            for (int i = 0; i < newBuffs.Count; i++)
            {
                var newLevelBuff = newBuffs[i];

                ResourceType resourceType;
                // Only these three property ids map to a resource; every other buff is skipped.
                switch (newLevelBuff.PropertyID)
                {
                    case 101100265:
                        resourceType = ResourceType.Stone;
                        break;
                    case 101100268:
                        resourceType = ResourceType.Iron;
                        break;
                    case 101100269:
                        resourceType = ResourceType.Sulfur;
                        break;
                    default:
                        continue;
                }
                
                // Example: a Stone buff of 2 at the new level and 1 at the old level gives 2 - 1 =
                // 1 > 0, so Stone is added once. A buff with no counterpart at the old level is
                // never added, because this loop finds no match for it.
                for (int j = 0; j < oldBuffs.Count; j++)
                {
                    if (oldBuffs[j].PropertyID == newLevelBuff.PropertyID && newLevelBuff.Value - oldBuffs[j].Value > 0f)
                    {
                        productionBuildingSlotTypes.Add(resourceType);
                        break;
                    }
                }
            }

            return productionBuildingSlotTypes;
        }

        /// <summary>
        /// Groups each expansion that needs exactly newLevel and has the requested premium flag
        /// under every kingdom it is available in. An expansion listed for two kingdoms therefore
        /// appears in both lists. Kingdoms with no match get no key, and the dictionary is empty
        /// when nothing matches.
        /// </summary>
        public static Dictionary<KingdomType, List<ExpansionItemXmlNodeVo>> GetPlayerLevelUpExpansions(this BalancingXmlModel balancingXmlModel, int newLevel, bool isPremium)
        {
            List<int> expansionItemIDs = balancingXmlModel.GetItemIdsByMask(100100003);
            var expansionsInKingdoms = new Dictionary<KingdomType, List<ExpansionItemXmlNodeVo>>();

            for (int i = 0; i < expansionItemIDs.Count; i++)
            {
                int itemID = expansionItemIDs[i];
                ExpansionItemXmlNodeVo expansion = balancingXmlModel.GetItemVO<ExpansionItemXmlNodeVo>(itemID);

                if (expansion != null && expansion.RequiredLevel == newLevel && expansion.IsPremium == isPremium)
                {
                    var kingdomIDs = expansion.AvailableInKingdomIds;
                    foreach (int kingdomID in kingdomIDs)
                    {
                        KingdomType kt = KingdomTypeIdConverter.ConvertToKingdomType(kingdomID);

                        List<ExpansionItemXmlNodeVo> expansionList;
                        // A kingdom's list is created and stored the first time an expansion for
                        // that kingdom turns up.
                        if (!expansionsInKingdoms.TryGetValue(kt, out expansionList))
                        {
                            expansionList = new List<ExpansionItemXmlNodeVo>();
                            expansionsInKingdoms.Add(kt, expansionList);
                        }

                        expansionList.Add(expansion);
                    }
                }
            }

            return expansionsInKingdoms;
        }

        /// <summary>
        /// Collects buildings that become available at newLevel at their first level (Level 1 or
        /// below), grouped by kingdom. Buildings whose ShopCategory is EventCamp are left out.
        /// </summary>
        public static Dictionary<KingdomType, List<BuildingItemXmlNodeVo>> GetPlayerLevelUpNewBuildings(this BalancingXmlModel balancingXmlModel, int newLevel)
        {
            List<int> buildingItemIDs = balancingXmlModel.GetItemIdsByMask(100100002);
            var buildingsInKingdoms = new Dictionary<KingdomType, List<BuildingItemXmlNodeVo>>();

            for (int i = 0; i < buildingItemIDs.Count; i++)
            {
                int itemID = buildingItemIDs[i];
                BuildingItemXmlNodeVo building = balancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(itemID);

                if (building != null && building.RequiredLevel == newLevel && building.Level <= 1 && building.ShopCategory != "EventCamp")
                {
                    KingdomType kingdomType;
                    // A building with no kingdom list, an empty one, or more than one kingdom goes
                    // under KingdomType.Limbo. Only a single id decides its own key: ids [3] go
                    // under the type converted from 3, while ids [1, 2] go under Limbo.
                    if (building.AvailableInKingdomIds == null || building.AvailableInKingdomIds.Count != 1)
                    {
                        kingdomType = KingdomType.Limbo;    
                    }
                    else
                    {
                        kingdomType = KingdomTypeIdConverter.ConvertToKingdomType(building.AvailableInKingdomIds[0]);    
                    }

                    List<BuildingItemXmlNodeVo> buildingList;
                    if (!buildingsInKingdoms.TryGetValue(kingdomType, out buildingList))
                    {
                        buildingList = new List<BuildingItemXmlNodeVo>();
                        buildingsInKingdoms.Add(kingdomType, buildingList);
                    }

                    buildingList.Add(building);
                }
            }

            return buildingsInKingdoms;
        }

        /// <summary>
        /// Collects buildings above Level 1 that need exactly newLevel, grouped by kingdom with the
        /// same Limbo rule and kept to one entry per Name in each kingdom. newBuildings must not be
        /// null, and its lists are only read.
        /// </summary>
        public static Dictionary<KingdomType, List<BuildingItemXmlNodeVo>> GetPlayerLevelUpUpgradedBuildings(this BalancingXmlModel balancingXmlModel, int newLevel, Dictionary<KingdomType, List<BuildingItemXmlNodeVo>> newBuildings)
        {
            List<int> buildingItemIDs = balancingXmlModel.GetItemIdsByMask(100100002);
            var buildingsInKingdoms = new Dictionary<KingdomType, List<BuildingItemXmlNodeVo>>();

            for (int i = 0; i < buildingItemIDs.Count; i++)
            {
                int itemID = buildingItemIDs[i];
                BuildingItemXmlNodeVo building = balancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(itemID);

                if (building != null && building.RequiredLevel == newLevel && building.Level > 1)
                {
                    KingdomType kingdomType;
                    if (building.AvailableInKingdomIds == null || building.AvailableInKingdomIds.Count != 1)
                    {
                        kingdomType = KingdomType.Limbo;    
                    }
                    else
                    {
                        kingdomType = KingdomTypeIdConverter.ConvertToKingdomType(building.AvailableInKingdomIds[0]);    
                    }

                    bool skip = false;
                    List<BuildingItemXmlNodeVo> newBuildingsInKingdom;
                    // A kingdom missing from newBuildings is treated as having no new buildings,
                    // so nothing in it is skipped.
                    if (!newBuildings.TryGetValue(kingdomType, out newBuildingsInKingdom))
                    {
                        newBuildingsInKingdom = new List<BuildingItemXmlNodeVo>();
                    }

                    for (int j = 0; j < newBuildingsInKingdom.Count; j++)
                    {
                        BuildingItemXmlNodeVo nBuilding = newBuildingsInKingdom[j];

                        // A building already listed as new at this level in the same kingdom is
                        // left out, so one Name is not shown as both new and upgraded.
                        if (nBuilding.Name == building.Name)
                        {
                            skip = true;
                            break;
                        }
                    }

                    if (skip)
                    {
                        continue;
                    }
                    
                    List<BuildingItemXmlNodeVo> buildingList;
                    if (!buildingsInKingdoms.TryGetValue(kingdomType, out buildingList))
                    {
                        buildingList = new List<BuildingItemXmlNodeVo>();
                        buildingsInKingdoms.Add(kingdomType, buildingList);
                    }

                    BuildingItemXmlNodeVo existingBuilding = null;
                    foreach (var b in buildingList)
                    {
                        if (b.Name == building.Name)
                        {
                            existingBuilding = b;
                            break;
                        }
                    }

                    // When several levels of one Name need the same player level, the lowest Level
                    // is kept. For example, Level 3 replaces an existing Level 4, while a later
                    // Level 5 is dropped.
                    if (existingBuilding == null)
                    {
                        buildingList.Add(building);
                    }
                    else if (existingBuilding.Level > building.Level)
                    {
                        var existingIndex = buildingList.IndexOf(existingBuilding);
                        buildingList[existingIndex] = building;
                    }
                }
            }

            return buildingsInKingdoms;
        }
    }
}
