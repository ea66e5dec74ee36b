/*
 * Builds the view objects for the recruiting, hospital and upgrade info dialogs. Each public
 * method combines item data from MilitaryItemVOFactory with balancing entries from
 * BalancingXmlModel and with current values read from the own player and from the area of the
 * given kingdom. Upgrade dialogs branch on MilitaryType into a soldier path or a tool path. Each
 * path follows the level's upgrade link to build the next item, then uses SetRequiredBuildingId to
 * add that item's building requirements. Every collaborator is an injected property, and the
 * methods dereference them, so all must be set before any method runs.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.model;
using com.elroria.warlands.gameplay.military.tools.provider;
using com.elroria.warlands.gameplay.military.vos;

namespace com.elroria.warlands.gameplay.military.tools.factories
{
    public class MilitaryInfoDialogVOFactory
    {
        [Inject]
        public BuildingInfoProvider BuildingInfoProvider { get; set; }

        [Inject]
        public MilitaryItemVOFactory MilitaryItemVOFactory { get; set; }

        [Inject]
        public MilitaryProductionModel MilitaryProductionModel { get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { get; set; }

        /// <summary>
        /// The getter is private, so only this factory reads the entity model. It supplies the own
        /// player, the faction name and the area for each kingdom.
        /// </summary>
        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        public RecruitingInfoDialogVO CreateRecruitingInfoDialogVO(MilitaryType militaryType, KingdomType kingdomType, int levelId)
        {
            // The second argument is passed as null. Every resource amount and slot capacity below
            // is read from this area, so the kingdom must have one.
            AreaEntity areaEntity = GameEntityModel.GetAreaForKingdom(kingdomType, null);
            // Player-wide values come from OwnPlayer and per-kingdom values come from the area,
            // each read by a fixed numeric key. The dialog therefore shows a snapshot taken when
            // it is built and does not update afterwards.
            RecruitingInfoDialogVO vo = new RecruitingInfoDialogVO
                                            {
                                                MilitaryItemVO =
                                                    MilitaryItemVOFactory.CreateItemVO(levelId, kingdomType,
                                                                                       militaryType,
                                                                                       MilitaryProductionType.Recruiting),
                                                FactionName = GameEntityModel.GetOwnFactionName(),
                                                CoinsAmount = GameEntityModel.OwnPlayer.GetIntValue(101100001),
                                                GemsAmount = GameEntityModel.OwnPlayer.GetIntValue(101100000),
                                                FoodAmount = areaEntity.GetIntValue(101100002),
                                                WoodAmount = areaEntity.GetIntValue(101100003),
                                                StoneAmount = areaEntity.GetIntValue(101100004),
                                                RecruitmentSlotCapacity = areaEntity.GetIntValue(101100027),
                                                ProductionSlotCapacity = areaEntity.GetIntValue(101100030),
                                                HealingSlotCapacity = areaEntity.GetIntValue(101100161),
                                                KingdomType = kingdomType,
                                                LevelId = levelId
                                            };

            return vo;
        }

        /// <summary>
        /// Returns the same dialog type as recruiting, but it is keyed by a wounded soldier item
        /// instead of a level and uses the Healing production type.
        /// </summary>
        public RecruitingInfoDialogVO CreateHospitalInfoDialogVO(MilitaryType militaryType, KingdomType kingdomType, int woundedSoldierItemId)
        {
            AreaEntity areaEntity = GameEntityModel.GetAreaForKingdom(kingdomType, null);

            // Resolves the wounded item to its linked soldier. The soldier's balancing entry and
            // the own player's current level for that soldier are both needed to build the
            // hospital item.
            WoundedSoldierItemXmlNodeVo woundedSoldierItemXmlNodeVo = (BalancingXmlModel.GetItemVO(woundedSoldierItemId) as WoundedSoldierItemXmlNodeVo);
            int soldierID = woundedSoldierItemXmlNodeVo.LinkedSoldierID;
            SoldierItemXmlNodeVo soldierItemXmlNodeVo = BalancingXmlModel.GetItemVO(soldierID) as SoldierItemXmlNodeVo;
            SoldierLevelItemXmlNodeVo soldierVo = GetSoldierLevel(soldierID);
            // The area stores the count of this wounded item under the item's own id. That count
            // is passed on to the hospital item.
            int amountFromArea = areaEntity.GetIntValue(woundedSoldierItemId);
            // LevelId holds the wounded item id here, not a soldier level id. Code that reads
            // LevelId has to know which method built the VO.
            RecruitingInfoDialogVO vo = new RecruitingInfoDialogVO
                                            {
                                                MilitaryItemVO = MilitaryItemVOFactory.CreateHospitalItemVO(soldierItemXmlNodeVo, soldierVo,
                                                                                                      woundedSoldierItemXmlNodeVo,
                                                                                                      GameEntityModel.GetOwnFactionName(), kingdomType, militaryType, MilitaryProductionType.Healing, amountFromArea),
                                                FactionName = GameEntityModel.GetOwnFactionName(),
                                                CoinsAmount = GameEntityModel.OwnPlayer.GetIntValue(101100001),
                                                GemsAmount = GameEntityModel.OwnPlayer.GetIntValue(101100000),
                                                WoodAmount = areaEntity.GetIntValue(101100003),
                                                StoneAmount = areaEntity.GetIntValue(101100004),
                                                FoodAmount = areaEntity.GetIntValue(101100002),
                                                RecruitmentSlotCapacity = areaEntity.GetIntValue(101100027),
                                                ProductionSlotCapacity = areaEntity.GetIntValue(101100030),
                                                HealingSlotCapacity = areaEntity.GetIntValue(101100161),
                                                KingdomType = kingdomType,
                                                LevelId = woundedSoldierItemId,
                                            };

            return vo;
        }

        /// <summary>
        /// The caller passes the current level id, and the dialog pairs that level with the next
        /// level it upgrades to.
        /// </summary>
        public UpgradeInfoDialogVO CreateUpgradeInfoDialogVO(MilitaryType militaryType, KingdomType kingdomType, int levelId)
        {
            UpgradeInfoDialogVO vo        = null;

            // Only Soldier and Tool are handled. Any other MilitaryType leaves vo null, and null
            // is what the caller receives.
            if (militaryType == MilitaryType.Soldier)
            {
                vo        = CreateSoldierUpgradeInfoDialogVO(levelId, kingdomType);
            }
            else if (militaryType == MilitaryType.Tool)
            {
                vo        = CreateToolUpgradeInfoDialogVO(levelId, kingdomType);
            }
            return vo;
        }

        private UpgradeInfoDialogVO CreateSoldierUpgradeInfoDialogVO(int levelId, KingdomType kingdomType)
        {
            UpgradeInfoDialogVO vo = new UpgradeInfoDialogVO
                                     {
                                         MilitaryType = MilitaryType.Soldier,
                                         CurrentMilitaryItemVO =
                                             MilitaryItemVOFactory.CreateItemVO(levelId, kingdomType, MilitaryType.Soldier,
                                                                                MilitaryProductionType.Upgrade)
                                     };

            // The current level's UpgradeSoldierLevelID names the next level. That next entry
            // supplies the next item, the upgrade duration and the required building. For example,
            // if level 7 links to 8, the dialog shows 7 as current and 8 as next, with 8's
            // duration and 8's building requirement.
            SoldierLevelItemXmlNodeVo vo1    = BalancingXmlModel.GetItemVO(levelId) as SoldierLevelItemXmlNodeVo;
            vo.NextMilitaryItemVO            = MilitaryItemVOFactory.CreateItemVO(vo1.UpgradeSoldierLevelID, kingdomType, MilitaryType.Soldier, MilitaryProductionType.Upgrade);
            vo.UpgradeDuration               = (BalancingXmlModel.GetItemVO(vo1.UpgradeSoldierLevelID) as SoldierLevelItemXmlNodeVo).UpgradeDuration;
            // This fetches the same next-level entry as the duration lookup above, this time to
            // get RequiredBuildingID.
            SoldierLevelItemXmlNodeVo levelVo = BalancingXmlModel.GetItemVO(vo1.UpgradeSoldierLevelID) as SoldierLevelItemXmlNodeVo;
            // Only the next item gets building requirements. The current item keeps whatever the
            // item factory gave it.
            SetRequiredBuildingId(vo.NextMilitaryItemVO, levelVo.RequiredBuildingID);
            return vo;
        }

        private UpgradeInfoDialogVO CreateToolUpgradeInfoDialogVO(int levelId, KingdomType kingdomType)
        {
            UpgradeInfoDialogVO vo           = new UpgradeInfoDialogVO
                                               {
                                                   MilitaryType = MilitaryType.Tool,
                                                   CurrentMilitaryItemVO =
                                                       MilitaryItemVOFactory.CreateItemVO(levelId, kingdomType, MilitaryType.Tool,
                                                                                          MilitaryProductionType.Upgrade)
                                               };

            // Mirrors the soldier path using tool level entries. UpgradeToolLevelID links to the
            // next tool level, and that level provides the duration and the required building.
            ToolLevelItemXmlNodeVo vo1       = BalancingXmlModel.GetItemVO(levelId) as ToolLevelItemXmlNodeVo;
            vo.NextMilitaryItemVO            = MilitaryItemVOFactory.CreateItemVO(vo1.UpgradeToolLevelID, kingdomType, MilitaryType.Tool, MilitaryProductionType.Upgrade);
            vo.UpgradeDuration               = (BalancingXmlModel.GetItemVO(vo1.UpgradeToolLevelID) as ToolLevelItemXmlNodeVo).UpgradeDuration;
            ToolLevelItemXmlNodeVo vo2       = BalancingXmlModel.GetItemVO(vo1.UpgradeToolLevelID) as ToolLevelItemXmlNodeVo;
            SetRequiredBuildingId(vo.NextMilitaryItemVO, vo2.RequiredBuildingID);
            return vo;
        }

        /// <summary>
        /// The building level is looked up from the building id alone. The constructed flag checks
        /// every kingdom, not just the kingdom the dialog was opened for.
        /// </summary>
        private void SetRequiredBuildingId(MilitaryItemVO militaryItemVO, int requiredBuildingId)
        {
            militaryItemVO.RequiredBuildingLevel = BuildingInfoProvider.GetBuildingLevel(requiredBuildingId);
            militaryItemVO.RequiredBuildingId    = requiredBuildingId;
            militaryItemVO.RequiredBuildingConstructed = BuildingInfoProvider.IsRequiredBuildingConstructedInAnyKingdom(requiredBuildingId);
        }

        /// <summary>
        /// Scans the own player's soldier levels in list order and stops at the first one whose
        /// SoldierID matches. For example, with SoldierLevels {5, 9, 12} where level 9 belongs to
        /// soldier 3, GetSoldierLevel(3) reads 5, then 9, breaks, and returns level 9's entry.
        /// </summary>
        private SoldierLevelItemXmlNodeVo GetSoldierLevel(int soldierId)
        {
            List<int> levels = GameEntityModel.OwnPlayer.SoldierLevels;
            // Starts as null, so an empty level list returns null.
            SoldierLevelItemXmlNodeVo vo     = null;
            foreach (int levelId in levels)
            {
                // Each entry is fetched through the generic lookup, so vo holds the typed level
                // entry for the id being checked.
                vo = BalancingXmlModel.GetItemVO<SoldierLevelItemXmlNodeVo>(levelId);
                if (vo.SoldierID == soldierId)
                {
                    break;
                }
            }
            return vo;
        }
    }
}
