/*
 * Turns balancing data into the MilitaryItemVOs that the military dialogs list, adding what the
 * player's kingdom area and the player themselves hold. CreateItemVO builds one item from a level
 * id, CreateSoldierItemVOs and CreateToolItemVOs build lists that the regiment filter of
 * MilitaryItemNavigatorModel narrows, and CreateWoundedSoldierItemVOs builds the hospital list
 * from every wounded type the area holds. Each path fills the item's fields and then adds the
 * required-building state, the strong and weak regiments, or both. Amounts, honor and barracks
 * level are read fresh from the game entities on every call, so an item reflects the state at the
 * moment it is built.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.rockpaperscissors;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;

namespace com.elroria.warlands.gameplay.military.tools.factories
{
    /// <summary>
    /// Builds the MilitaryItemVOs of the military dialogs from the balancing data of a unit and
    /// its level, and from the kingdom's area (the amount held, the barracks) and the player (the
    /// honor level).
    /// </summary>
    public class MilitaryItemVOFactory
    {
        /// <summary>
        /// The property of the recruitment slots; the building that grants it is the barracks.
        /// </summary>
        private const int RecruitmentSlotCapacityId = 101100027;

        /// <summary>
        /// Source of every soldier, tool, level, wounded, honor and regiment node, and of the costs
        /// and buffs copied into the items.
        /// </summary>
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        /// <summary>
        /// Gives the kingdom's area (its inventory and buildings), the own player (honor and
        /// soldier levels) and the own faction name.
        /// </summary>
        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public BuildingInfoProvider BuildingInfoProvider { private get; set; }

        [Inject]
        public MilitaryItemNavigatorModel MilitaryItemNavigatorModel { private get; set; }

        /// <summary>
        /// The item of a soldier or tool level id; null for an id that is no level of that type.
        /// </summary>
        public MilitaryItemVO CreateItemVO(int levelId, KingdomType kingdomType, MilitaryType militaryType, MilitaryProductionType militaryProductionType)
        {
            // Any type other than Soldier is looked up as a tool level. The id must match the
            // requested type, or the lookup returns null and so does this method.
            if (militaryType == MilitaryType.Soldier)
            {
                SoldierLevelItemXmlNodeVo level = BalancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(levelId);
                return level == null ? null : CreateSoldierItemVO(level, kingdomType, militaryProductionType);
            }
            ToolLevelItemXmlNodeVo toolLevel = BalancingXmlModel.GetItemVO<ToolLevelItemXmlNodeVo>(levelId);
            return toolLevel == null ? null : CreateToolItemVO(toolLevel, kingdomType, militaryProductionType);
        }

        /// <summary>
        /// One item per level id, in the order given; soldiers hidden from the military menu, and
        /// units outside the regiment filter of the lists, are left out.
        /// </summary>
        public List<MilitaryItemVO> CreateSoldierItemVOs(KingdomType kingdomType, List<int> levelIds, MilitaryType militaryType, MilitaryProductionType militaryProductionType)
        {
            // Unlike CreateItemVO, this path applies the hidden flag and the regiment filter. Ids
            // that are no soldier level are dropped silently, so the result can be shorter than
            // levelIds.
            List<MilitaryItemVO> result = new List<MilitaryItemVO>();
            for (int i = 0; i < levelIds.Count; i++)
            {
                SoldierLevelItemXmlNodeVo level = BalancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(levelIds[i]);
                if (level == null)
                {
                    continue;
                }
                SoldierItemXmlNodeVo soldier = BalancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(level.SoldierID);
                if (soldier == null || soldier.HideInMilitaryMenu || !PassesRegimentFilter(soldier.RegimentTypeName))
                {
                    continue;
                }
                result.Add(CreateSoldierItemVO(level, kingdomType, militaryProductionType));
            }
            return result;
        }

        /// <summary>
        /// Keeps the order of levelIds and applies the regiment filter, but tools have no hidden
        /// flag to check. A level whose tool node is missing is skipped.
        /// </summary>
        public List<MilitaryItemVO> CreateToolItemVOs(KingdomType kingdomType, List<int> levelIds, MilitaryType militaryType, MilitaryProductionType militaryProductionType)
        {
            List<MilitaryItemVO> result = new List<MilitaryItemVO>();
            for (int i = 0; i < levelIds.Count; i++)
            {
                ToolLevelItemXmlNodeVo level = BalancingXmlModel.GetItemVO<ToolLevelItemXmlNodeVo>(levelIds[i]);
                ToolItemXmlNodeVo tool = level != null ? BalancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(level.ToolID) : null;
                if (tool != null && PassesRegimentFilter(tool.RegimentTypeName))
                {
                    result.Add(CreateToolItemVO(level, kingdomType, militaryProductionType));
                }
            }
            return result;
        }

        /// <summary>
        /// One hospital item per wounded soldier type the kingdom's area holds any of, shown at the
        /// player's level of the soldier it heals into.
        /// </summary>
        public List<MilitaryItemVO> CreateWoundedSoldierItemVOs(KingdomType kingdomType, MilitaryType militaryType, MilitaryProductionType militaryProductionType, MilitaryProductionVO militaryProductionVO)
        {
            List<MilitaryItemVO> result = new List<MilitaryItemVO>();
            // Without an area there is nothing to heal, so the list stays empty.
            AreaEntity area = GameEntityModel.GetAreaForKingdom(kingdomType, null);
            if (area == null)
            {
                return result;
            }
            // Walks all wounded types in balancing order, not only those the area holds, and keeps
            // those with an amount above zero.
            foreach (WoundedSoldierItemXmlNodeVo wounded in BalancingXmlModel.GetItemVOs<WoundedSoldierItemXmlNodeVo>())
            {
                int amount = AmountHeld(area, wounded.Id);
                SoldierItemXmlNodeVo soldier = BalancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(wounded.LinkedSoldierID);
                if (amount <= 0 || soldier == null)
                {
                    continue;
                }
                // The item is shown at the player's level of the healed soldier; if the player has
                // none, GetOwnSoldierLevel gives null and CreateHospitalItemVO falls back to level
                // 0 with no buffs.
                result.Add(CreateHospitalItemVO(soldier, GetOwnSoldierLevel(soldier.Id), wounded, militaryProductionVO.FactionName, kingdomType, militaryType, militaryProductionType, amount));
            }
            return result;
        }

        /// <summary>
        /// The item of a wounded soldier: its id, costs and healing time are the wounded item's,
        /// its look, stats and regiment those of the soldier (at the given level) it heals into.
        /// </summary>
        public MilitaryItemVO CreateHospitalItemVO(SoldierItemXmlNodeVo soldier, SoldierLevelItemXmlNodeVo level, WoundedSoldierItemXmlNodeVo wounded, string factionName, KingdomType kingdomType, MilitaryType militaryType, MilitaryProductionType militaryProductionType, int amount)
        {
            // No level costs and all requirement flags set to true, because healing is not gated
            // like recruiting. MaxLevelReached is true when no player level is known.
            MilitaryHospitalItemVO vo = new MilitaryHospitalItemVO
            {
                UnitId = wounded.Id,
                LinkedSoldierID = soldier.Id,
                LevelId = level != null ? level.Id : 0,
                Level = level != null ? level.Level : 0,
                Name = soldier.Name,
                FactionName = factionName,
                Tier = wounded.Tier,
                RegimentTypeId = wounded.RegimentTypeID,
                RegimentTypeName = wounded.RegimentTypeName,
                KingdomType = kingdomType,
                MilitaryType = militaryType,
                MilitaryProductionType = militaryProductionType,
                CurrentAmount = amount,
                Buffs = CreateBuffVOs(level != null ? level.Buffs : null),
                Costs = CreateCostVOs(wounded.UnitCosts),
                LevelCosts = new List<CostVO>(),
                RecruitmentTime = wounded.RecruitmentTime,
                MinBuffedRecruitmentTime = wounded.MinBuffedRecruitmentTime,
                MaxLevelReached = level == null || level.UpgradeSoldierLevelID == 0,
                RequiredHonorLevelReached = true,
                RequiredBarrackLevelReached = true,
                RequiredBuildingConstructed = true
            };
            // Only the strong/weak pairing is added here; the required building is not looked up
            // for hospital items.
            SetStrongAndWeakAgainst(vo);
            return vo;
        }

        private MilitaryItemVO CreateSoldierItemVO(SoldierLevelItemXmlNodeVo level, KingdomType kingdomType, MilitaryProductionType militaryProductionType)
        {
            SoldierItemXmlNodeVo soldier = BalancingXmlModel.GetItemVO<SoldierItemXmlNodeVo>(level.SoldierID);
            // A null area gives an amount of 0 and a barracks level of 0, so an item can still be
            // built before the area is known.
            AreaEntity area = GameEntityModel.GetAreaForKingdom(kingdomType, null);
            MilitaryItemVO vo = new MilitaryItemVO
            {
                UnitId = soldier.Id,
                LevelId = level.Id,
                Level = level.Level,
                Name = soldier.Name,
                FactionName = GameEntityModel.GetOwnFactionName(),
                Tier = soldier.Tier,
                RegimentTypeId = soldier.RegimentTypeID,
                RegimentTypeName = soldier.RegimentTypeName,
                KingdomType = kingdomType,
                MilitaryType = MilitaryType.Soldier,
                MilitaryProductionType = militaryProductionType,
                CurrentAmount = area != null ? AmountHeld(area, soldier.Id) : 0,
                Buffs = CreateBuffVOs(level.Buffs),
                Costs = CreateCostVOs(soldier.Costs),
                LevelCosts = CreateCostVOs(level.Costs),
                RecruitmentTime = soldier.RecruitmentTime,
                MinBuffedRecruitmentTime = soldier.MinBuffedRecruitmentTime,
                MaxLevelReached = level.UpgradeSoldierLevelID == 0,
                RequiredHonorLevelReached = soldier.HonorLevel <= GetOwnHonorLevel(),
                RequiredBarrackLevelReached = soldier.RequiredBarracksLevel <= GetBarracksLevel(area)
            };
            // Applied after the initializer because it needs a provider lookup; the strong/weak
            // pairing then uses the RegimentTypeId set above.
            SetRequiredBuilding(vo, level.RequiredBuildingID);
            SetStrongAndWeakAgainst(vo);
            return vo;
        }

        /// <summary>
        /// Tools have no honor or barracks requirement, and they get no strong/weak pairing.
        /// </summary>
        private MilitaryItemVO CreateToolItemVO(ToolLevelItemXmlNodeVo level, KingdomType kingdomType, MilitaryProductionType militaryProductionType)
        {
            ToolItemXmlNodeVo tool = BalancingXmlModel.GetItemVO<ToolItemXmlNodeVo>(level.ToolID);
            AreaEntity area = GameEntityModel.GetAreaForKingdom(kingdomType, null);
            // The tool's production times go into the recruitment time fields, so the dialogs read
            // both unit kinds from the same fields.
            MilitaryItemVO vo = new MilitaryItemVO
            {
                UnitId = tool.Id,
                LevelId = level.Id,
                Level = level.Level,
                Name = tool.Name,
                FactionName = GameEntityModel.GetOwnFactionName(),
                Tier = tool.Tier,
                RegimentTypeId = tool.RegimentTypeID,
                RegimentTypeName = tool.RegimentTypeName,
                ToolFightType = tool.FightType,
                KingdomType = kingdomType,
                MilitaryType = MilitaryType.Tool,
                MilitaryProductionType = militaryProductionType,
                CurrentAmount = area != null ? AmountHeld(area, tool.Id) : 0,
                Buffs = CreateBuffVOs(level.Buffs),
                Costs = CreateCostVOs(tool.Costs),
                LevelCosts = CreateCostVOs(level.Costs),
                RecruitmentTime = tool.ProductionTime,
                MinBuffedRecruitmentTime = tool.MinBuffedProductionTime,
                MaxLevelReached = level.UpgradeToolLevelID == 0,
                RequiredHonorLevelReached = true,
                RequiredBarrackLevelReached = true
            };
            SetRequiredBuilding(vo, level.RequiredBuildingID);
            return vo;
        }

        /// <summary>
        /// The filter of all units passes every unit; a regiment's filter passes the units whose
        /// regiment name contains the regiment's ("infantry", "range", "cavalry").
        /// </summary>
        private bool PassesRegimentFilter(string regimentTypeName)
        {
            // Compares the filter's enum name with the unit's regiment name, both lowercased. For
            // example, a regiment named "Light Cavalry" passes a filter whose name lowercases to
            // "cavalry", and a null regiment name passes only the all-units filter.
            RegimentTypeName filter = MilitaryItemNavigatorModel.GetCurrentFilteredRegimentType();
            return filter == RegimentTypeName.GeneralAllUnits
                || (regimentTypeName != null && regimentTypeName.ToLowerInvariant().Contains(filter.ToString().ToLowerInvariant()));
        }

        /// <summary>
        /// The building a level needs before it can be reached by an upgrade; no building (id 0)
        /// counts as constructed.
        /// </summary>
        private void SetRequiredBuilding(MilitaryItemVO vo, int requiredBuildingId)
        {
            vo.RequiredBuildingId = requiredBuildingId;
            // The level is looked up even when the id is 0, but the constructed flag below does
            // not depend on it.
            vo.RequiredBuildingLevel = BuildingInfoProvider.GetBuildingLevel(requiredBuildingId);
            vo.RequiredBuildingConstructed = requiredBuildingId == 0 || BuildingInfoProvider.IsRequiredBuildingConstructedInAnyKingdom(requiredBuildingId);
        }

        /// <summary>
        /// Strong against: the regiment that the unit's regiment has its bonus against. Weak
        /// against: the regiment that has its bonus against the unit's regiment.
        /// </summary>
        private void SetStrongAndWeakAgainst(MilitaryItemVO vo)
        {
            List<RockPaperScissorItemsXmlNodeVO> regiments = BalancingXmlModel.GetItemVOs<RockPaperScissorItemsXmlNodeVO>();
            // List.Find returns the first match or null. If the unit's regiment has no entry,
            // StrongAgainstItem is not set at all.
            RockPaperScissorItemsXmlNodeVO own = regiments.Find(r => r.RegimentTypeID == vo.RegimentTypeId);
            if (own != null)
            {
                vo.StrongAgainstItem = regiments.Find(r => r.RegimentTypeID == own.BonusAgainstID);
            }
            // Example: if regiment A has its bonus against B and B has its bonus against C, a unit
            // of B is strong against C and weak against A.
            vo.WeakAgainstItem = regiments.Find(r => r.BonusAgainstID == vo.RegimentTypeId);
        }

        /// <summary>
        /// The player's level of the soldier, or null when the player has none.
        /// </summary>
        private SoldierLevelItemXmlNodeVo GetOwnSoldierLevel(int soldierId)
        {
            // The first level in the player's list that belongs to the soldier wins, and a null
            // list gives null.
            List<int> levelIds = GameEntityModel.OwnPlayer.SoldierLevels;
            for (int i = 0; levelIds != null && i < levelIds.Count; i++)
            {
                SoldierLevelItemXmlNodeVo level = BalancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(levelIds[i]);
                if (level != null && level.SoldierID == soldierId)
                {
                    return level;
                }
            }
            return null;
        }

        /// <summary>
        /// The highest honor level whose required honor the player has reached (0 below all).
        /// </summary>
        private int GetOwnHonorLevel()
        {
            // The amount read here is the honor that is compared with each honor level's
            // RequiredHonor.
            int honor = AmountHeld(GameEntityModel.OwnPlayer, 101100124);
            int level = 0;
            // Keeps the maximum, so the order of the nodes does not matter. For example, with
            // required honor 0, 100 and 500 for levels 1 to 3, a player holding 250 gets level 2.
            foreach (HonorLevelItemsXmlNodeVO honorLevel in BalancingXmlModel.GetItemVOs<HonorLevelItemsXmlNodeVO>())
            {
                if (honorLevel.RequiredHonor <= honor && honorLevel.Level > level)
                {
                    level = honorLevel.Level;
                }
            }
            return level;
        }

        /// <summary>
        /// The level of the area's barracks: the highest built building that grants recruitment
        /// slots; 0 without one.
        /// </summary>
        private int GetBarracksLevel(AreaEntity area)
        {
            int level = 0;
            if (area == null)
            {
                return level;
            }
            // Only buildings whose balancing node carries the recruitment-slot buff count.
            foreach (BuildingVO building in area.GetConstructions())
            {
                BuffXmlNodeVO buff;
                // A building with status BuildInProgress is ignored. For example, slot buildings
                // at levels 3 and 5, with the level 5 one in progress, give 3.
                if (building.XmlNode != null && building.XmlNode.TryGetBuffById(RecruitmentSlotCapacityId, out buff) && building.Level > level
                    && building.BuildingStatus != BuildingStatus.BuildInProgress)
                {
                    level = building.Level;
                }
            }
            return level;
        }

        /// <summary>
        /// An entity holds only the items the server sent it; any other counts as none.
        /// </summary>
        private static int AmountHeld(AGameEntity entity, int itemId)
        {
            // The HasItem check keeps GetIntValue from being asked for an item the entity never
            // received.
            return entity.HasItem(itemId) ? entity.GetIntValue(itemId) : 0;
        }

        private static List<BuffVO> CreateBuffVOs(List<BuffXmlNodeVO> buffs)
        {
            // A null list gives an empty one. Each node is copied into a new BuffVO, so the items
            // hold their own objects rather than the balancing nodes.
            List<BuffVO> result = new List<BuffVO>();
            for (int i = 0; buffs != null && i < buffs.Count; i++)
            {
                result.Add(new BuffVO { PropertyID = buffs[i].PropertyID, Value = buffs[i].Value, ValueType = buffs[i].ValueType });
            }
            return result;
        }

        private static List<CostVO> CreateCostVOs(List<CostXmlNodeVO> costs)
        {
            // Same as for buffs: a null list gives an empty list of new CostVOs.
            List<CostVO> result = new List<CostVO>();
            for (int i = 0; costs != null && i < costs.Count; i++)
            {
                result.Add(new CostVO { CostType = costs[i].CostType, PropertyID = costs[i].PropertyID, Amount = costs[i].Amount });
            }
            return result;
        }
    }
}
