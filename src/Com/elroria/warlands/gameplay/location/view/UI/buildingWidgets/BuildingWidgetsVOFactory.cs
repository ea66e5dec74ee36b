/*
 * Turns building balancing nodes into the display VOs that the stats and cost widgets render.
 * CreateStatsList walks the current level's buffs, skips blacklisted property IDs, makes one row
 * per buff and, when a next level is given, attaches a signed diff. InsertExternalStats then
 * appends rows chosen by the building's name, some of them read from live player and area state
 * rather than from the node. Every diff goes through CreateDiffEntry, which picks green or red
 * from the sign and the colorInversions set. Cost lists are passed on to the inherited
 * CostVOFactory.GetCosts.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.worldmaps;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.helpers.factories;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.costs;
using com.elroria.warlands.gameplay.location.view.UI.buildingWidgets.stats;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.UI.buildingWidgets
{
    /// <summary>
    /// Provider class to build VOs for the UI Widgets.
    /// </summary>
    public class BuildingWidgetsVOFactory : CostVOFactory
    {
        /// <summary>
        /// Buff IDs to ignore.
        /// </summary>
        private static readonly HashSet<int> buffBlacklist = new HashSet<int>
        {
            101100040,
            101100021,
            101100152,
            101100153,
            101100041,
            101100154,
            101100155,
            101100013,
            101100015,
        };

        /// <summary>
        /// List of buff IDs that have an inverted comparison color.
        /// </summary>
        private static readonly HashSet<int> colorInversions = new HashSet<int>
        {
            101100072
        };

        /// <summary>
        /// Localization keys used directly as TextId for the keep and storehouse rows, unlike the
        /// other rows, whose TextId is a property ID converted to a string.
        /// </summary>
        private const string storageCapacityTextId = "buildings_infoDialog_storageCapacity_desc";
        private const string safeStorageCapacityTextId = "buildings_infoDialog_safeStoragePerResource_desc";

        /// <summary>
        /// Builds the current level's rows in the order of curNode.Buffs, then appends
        /// building-specific rows. Pass nextNodeVo to get diffs against that level; with null, no
        /// row gets a diff.
        /// </summary>
        public List<BuildingStatsEntryVO> CreateStatsList(BuildingItemXmlNodeVo curNode, BuildingItemXmlNodeVo nextNodeVo = null)
        {
            List<BuildingStatsEntryVO> spawnedEntries = new List<BuildingStatsEntryVO>();

            for (int i = 0; i < curNode.Buffs.Count; i++)
            {
                BuffXmlNodeVO buff = curNode.Buffs[i];
                // Several blacklisted IDs (101100021, 101100041, 101100013, 101100015) get their
                // own rows in InsertExternalStats for specific building names, so skipping them
                // here stops them from also showing as a plain per-buff row.
                if (buffBlacklist.Contains(buff.PropertyID))
                {
                    continue;
                }


                BuildingStatsEntryVO entry = CreateStatsEntry(buff);
                float diff;
                // A diff is attached only when a next level is given and the two values differ
                // after rounding to two decimals; a buff missing from the next level gets no diff.
                if (nextNodeVo != null && AreValuesDifferent(buff, nextNodeVo.Buffs, out diff))
                {
                    entry.DiffEntryVO = CreateDiffEntry(diff, buff.ValueType, colorInversions.Contains(buff.PropertyID));
                }

                spawnedEntries.Add(entry);
            }

            // InsertExternalStats adds to and returns this same list, so building-specific rows
            // always come after the per-buff rows.
            spawnedEntries = InsertExternalStats(curNode, spawnedEntries, nextNodeVo);

            return spawnedEntries;
        }

        /// <summary>
        /// Appends extra rows chosen by the node's Name, and names not listed here leave
        /// currentStats unchanged. The cases that need a buff return early when it is missing,
        /// adding nothing for that building.
        /// </summary>
        private List<BuildingStatsEntryVO> InsertExternalStats(BuildingItemXmlNodeVo buildingXmlNodeVo, List<BuildingStatsEntryVO> currentStats, BuildingItemXmlNodeVo nextNodeVo = null)
        {
            switch (buildingXmlNodeVo.Name)
            {
                case "treasury":
                    BuildingStatsEntryVO taxesEntry = new BuildingStatsEntryVO();
                    // The tax total comes from the player's areas at call time, not from the
                    // balancing node, so this row has no diff.
                    List<AreaEntity> areas = GameEntityModelReader.GetPlayerAreas();
                    float taxSum = 0;
                    for (int i = 0; i < areas.Count; i++)
                    {
                        taxSum += areas[i].GetIntValue(101100042);
                    }
                    taxesEntry.Value = TextDisplayFormatter.FormatTextPlain(taxSum);
                    // TextId is the property ID as a string, the same convention as
                    // CreateStatsEntry, so the label and the tooltip key (TextId plus "_tooltip")
                    // resolve the same way.
                    taxesEntry.TextId = 101100042.ToString();
                    currentStats.Add(taxesEntry);

                    BuffXmlNodeVO taxTitheFactorBuff;
                    if (buildingXmlNodeVo.TryGetBuffById(101100024, out taxTitheFactorBuff))
                    {
                        BuildingStatsEntryVO taxTitheEntry = new BuildingStatsEntryVO();
                        taxTitheEntry.TextId= 101100163.ToString();
                        // Example: a factor buff of 7200 and a taxSum of 50 give (7200 / 3600) *
                        // 50 = 100.
                        taxTitheEntry.Value = TextDisplayFormatter.FormatTextPlain((taxTitheFactorBuff.Value / 3600) * taxSum);
                        currentStats.Add(taxTitheEntry);
                    }

                    BuildingStatsEntryVO maxWorkforceEntry = new BuildingStatsEntryVO();
                    // Both workforce rows read the own player entity's current values and carry no
                    // diff.
                    maxWorkforceEntry.Value = TextDisplayFormatter.FormatTextPlain(GameEntityModelReader.OwnPlayer.GetIntValue(101100023));
                    maxWorkforceEntry.TextId = 101100023.ToString();
                    currentStats.Add(maxWorkforceEntry);

                    BuildingStatsEntryVO workforceEntry = new BuildingStatsEntryVO();
                    workforceEntry.Value = TextDisplayFormatter.FormatTextPlain(GameEntityModelReader.OwnPlayer.GetIntValue(101100022));
                    workforceEntry.TextId = 101100022.ToString();
                    currentStats.Add(workforceEntry);

                    break;

                case "keep":
                case "storehouse":
                    BuildingStatsEntryVO storageCapacityEntryVO = new BuildingStatsEntryVO()
                    {
                        TextId = storageCapacityTextId
                    };

                    BuildingStatsEntryVO safeStorageCapacityEntryVO = new BuildingStatsEntryVO()
                    {
                        TextId = safeStorageCapacityTextId
                    };

                    // Scans every buff, so a repeated ID keeps its last value. An ID that is
                    // absent leaves that row's Value null, and BuildingStatsWidget then skips the
                    // row.
                    for (int i = 0; i < buildingXmlNodeVo.Buffs.Count; i++)
                    {
                        BuffXmlNodeVO buffNode = buildingXmlNodeVo.Buffs[i];
                        switch (buffNode.PropertyID)
                        {
                            case 101100021:
                                storageCapacityEntryVO.Value = Elroria.Core.Localization.Localize.Number(buffNode.Value, 0);
                                break;
                            case 101100006:
                                safeStorageCapacityEntryVO.Value = Elroria.Core.Localization.Localize.Number(buffNode.Value, 0);
                                break;
                        }
                    }

                    currentStats.Add(storageCapacityEntryVO);
                    currentStats.Add(safeStorageCapacityEntryVO);
                    break;

                case "heroesHall":
                    BuffXmlNodeVO buff = SerachForBuff(buildingXmlNodeVo.Buffs, 101100013);
                    if (buff == null) return currentStats;

                    // The buff value is cut to int and passed to HeroEntity.GetLevelFromXp, so
                    // both the shown value and the diff are in levels, not raw buff units.
                    int currLevel = HeroEntity.GetLevelFromXp((int)buff.Value);
                    BuildingStatsDiffEntryVO diffVO = null;
                    if (nextNodeVo != null)
                    {
                        // -1 marks "not found", so a next level that lacks the buff yields no
                        // diff.
                        int nextLevel = -1;
                        for (int i = 0; i < nextNodeVo.Buffs.Count; i++)
                        {
                            BuffXmlNodeVO nextNodeBuff = nextNodeVo.Buffs[i];
                            if (nextNodeBuff.PropertyID == 101100013)
                            {
                                nextLevel = HeroEntity.GetLevelFromXp((int)nextNodeBuff.Value);
                                break;
                            }
                        }

                        if (nextLevel != -1 && nextLevel != currLevel)
                        {
                            // Example: current level 3 and next level 5 give a diff of 2,
                            // formatted with the buff's ValueType and tinted green unless the ID
                            // is in colorInversions.
                            diffVO = CreateDiffEntry(nextLevel - currLevel, buff.ValueType, colorInversions.Contains(buff.PropertyID));
                        }
                    }

                    currentStats.Add(new BuildingStatsEntryVO()
                    {
                        TextId = 101100013.ToString(),
                        Value = currLevel.ToString(),
                        DiffEntryVO = diffVO,
                    });

                    break;

                case "bakery":
                    // The food buff is blacklisted in CreateStatsList, and only bakeries bring it
                    // back here, through the same CreateStatsEntry and diff path, so it lands
                    // after the other rows.
                    BuffXmlNodeVO foodBuff = SerachForBuff(buildingXmlNodeVo.Buffs, 101100041);
                    if (foodBuff == null) return currentStats;

                    BuildingStatsEntryVO foodEntry = CreateStatsEntry(foodBuff);
                    float diff;
                    if (nextNodeVo != null && AreValuesDifferent(foodBuff, nextNodeVo.Buffs, out diff))
                    {
                        foodEntry.DiffEntryVO = CreateDiffEntry(diff, foodBuff.ValueType, colorInversions.Contains(foodBuff.PropertyID));
                    }
                    currentStats.Add(foodEntry);
                    break;

                case "tower":
                case "gatehouse":
                case "stronghold":
                case "wall":

                    BuffXmlNodeVO castelDefenderAmountBuff = SerachForBuff(buildingXmlNodeVo.Buffs, 101100015);
                    if (castelDefenderAmountBuff == null) return currentStats;

                    // Shows a defense figure derived from soldier stats, not the raw buff value.
                    float defense = GetBuildingDefensePower(castelDefenderAmountBuff);
                    BuildingStatsEntryVO defenseEntry = new BuildingStatsEntryVO()
                    {
                        TextId = 101100015.ToString(),
                        Value = Elroria.Core.Localization.Localize.Number(defense, 0)
                    };

                    if (nextNodeVo != null)
                    {
                        // A diff is attached whenever the next level has this buff, even when both
                        // defense values are equal.
                        var nextCastelDefBuff = SerachForBuff(nextNodeVo.Buffs, 101100015);
                        if (nextCastelDefBuff != null)
                        {
                            float nextDefense = GetBuildingDefensePower(nextCastelDefBuff);
                            defenseEntry.DiffEntryVO = CreateDiffEntry(nextDefense - defense, castelDefenderAmountBuff.ValueType, colorInversions.Contains(castelDefenderAmountBuff.PropertyID));
                        }
                    }

                    currentStats.Add(defenseEntry);
                    break;
            }
            return currentStats;
        }

        /// <summary>
        /// Adds up the values of every buff on soldier level item 106200000 and multiplies the sum
        /// by the given buff's value. It returns 0 when that item is not found. Example: soldier
        /// buffs 5 and 3 with a buff value of 10 give (5 + 3) * 10 = 80.
        /// </summary>
        private float GetBuildingDefensePower (BuffXmlNodeVO castleDefenderAmountBuff)
        {
            SoldierLevelItemXmlNodeVo soldierLevelVO = BalancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(106200000);
            if (soldierLevelVO == null) return 0;

            float soldierDefense = 0;
            for (int i = 0; i < soldierLevelVO.Buffs.Count; i++)
            {
                soldierDefense += soldierLevelVO.Buffs[i].Value;
            }
            soldierDefense *= castleDefenderAmountBuff.Value;

            return soldierDefense;
        }

        /// <summary>
        /// Linear search that returns the first buff with the given property ID, or null when none
        /// matches.
        /// </summary>
        private BuffXmlNodeVO SerachForBuff(List<BuffXmlNodeVO> buffs, int propertyId)
        {
            for (int i = 0; i < buffs.Count; i++)
            {
                var buffNode = buffs[i];
                if (buffNode.PropertyID == propertyId)
                {
                    return buffNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Passes the building's Costs, with the same tint, multiplier and ignore options, to the
        /// inherited CostVOFactory overload.
        /// </summary>
        public List<CostEntryVO> GetCosts(BuildingItemXmlNodeVo buildingItem, bool tintValues = true, float valueMod = 1, int ignoreResourceId = -1)
        {
            return GetCosts(buildingItem.Costs, tintValues, valueMod, ignoreResourceId);
        }

        /// <summary>
        /// Same forwarding for expansion items.
        /// </summary>
        public List<CostEntryVO> GetCosts(ExpansionItemXmlNodeVo expansionItem, bool tintValues = true, float valueMod = 1, int ignoreResourceId = -1)
        {
            return GetCosts(expansionItem.Costs, tintValues, valueMod, ignoreResourceId);
        }

        /// <summary>
        /// Same forwarding for world map items.
        /// </summary>
        public List<CostEntryVO> GetCosts(WorldmapItemXmlNodeVo worldmapItem, AreaEntity areaEntity, bool tintValues = true, float valueMod = 1, int ignoreResourceId = -1)
        {
            return GetCosts(worldmapItem.Costs, tintValues, valueMod, ignoreResourceId);
        }

        /// <summary>
        /// TextId is the property ID as a string and Value is formatted by the buff's ValueType; no
        /// diff is set here.
        /// </summary>
        private BuildingStatsEntryVO CreateStatsEntry(BuffXmlNodeVO buffNode)
        {
            BuildingStatsEntryVO statsEntry = new BuildingStatsEntryVO()
            {
                TextId = buffNode.PropertyID.ToString(),
                Value = TextDisplayFormatter.FormatValue(buffNode.Value, buffNode.ValueType)
            };
            return statsEntry;
        }

        /// <summary>
        /// TintGreen follows the sign unless invertColors flips it. A diff of +2 is green normally
        /// and red when inverted, and -2 is the reverse. Zero counts as not positive.
        /// </summary>
        private BuildingStatsDiffEntryVO CreateDiffEntry(float diffValue, string valueType, bool invertColors = false)
        {
            bool positiveValue = diffValue > 0;
            string valueString = TextDisplayFormatter.FormatValue(diffValue, valueType);

            BuildingStatsDiffEntryVO vo = new BuildingStatsDiffEntryVO()
            {
                TintGreen = invertColors ? !positiveValue : positiveValue,
                Value = TextDisplayFormatter.FormatTextPlainSigned(valueString, positiveValue)
            };
            return vo;
        }

        /// <summary>
        /// Finds the first buff in the other list with the same property ID and sets diff to that
        /// value minus buffNode's, rounded to two decimals. Example: 10 now and 12.5 next give 2.5
        /// and true. A missing ID, or a difference that rounds to 0, leaves diff at 0 and returns
        /// false.
        /// </summary>
        private bool AreValuesDifferent(BuffXmlNodeVO buffNode, List<BuffXmlNodeVO> buffs, out float diff)
        {
            int propertyId = buffNode.PropertyID;
            diff = 0;
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].PropertyID == propertyId)
                {
                    diff = (float)System.Math.Round(buffs[i].Value - buffNode.Value, 2);
                    break;
                }
            }

            return diff != 0;
        }
    }
}
