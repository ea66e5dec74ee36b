using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.rockpaperscissors;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.military.vos
{
    /// <summary>
    /// One soldier or tool level as the military dialogs show it: the unit, its level, stats
    /// (buffs), costs, recruiting times, the amount the player holds and which requirements are met.
    /// </summary>
    public class MilitaryItemVO
    {
        public int UnitId { get; set; }

        public int LevelId { get; set; }

        public string Name { get; set; }

        public string FactionName { get; set; }

        public int Level { get; set; }

        public int Tier { get; set; }

        public int RegimentTypeId { get; set; }

        public string RegimentTypeName { get; set; }

        public string ToolFightType { get; set; }

        /// <summary>
        /// The regiment this soldier's regiment beats (its id and name), or null.
        /// </summary>
        public RockPaperScissorItemsXmlNodeVO StrongAgainstItem { get; set; }

        /// <summary>
        /// The regiment that beats this soldier's regiment (its id and name), or null.
        /// </summary>
        public RockPaperScissorItemsXmlNodeVO WeakAgainstItem { get; set; }

        public KingdomType KingdomType { get; set; }

        public MilitaryType MilitaryType { get; set; }

        public MilitaryProductionType MilitaryProductionType { get; set; }

        public int CurrentAmount { get; set; }

        public List<BuffVO> Buffs { get; set; }

        /// <summary>
        /// The costs of the unit (recruiting, doubling, skipping, ...).
        /// </summary>
        public List<CostVO> Costs { get; set; }

        /// <summary>
        /// The costs of the level (upgrading to it, skipping the upgrade).
        /// </summary>
        public List<CostVO> LevelCosts { get; set; }

        public float RecruitmentTime { get; set; }

        public float MinBuffedRecruitmentTime { get; set; }

        public float RecruitmentSpeedBonus { get; set; }

        public bool MaxLevelReached { get; set; }

        public bool RequiredHonorLevelReached { get; set; }

        public bool RequiredBarrackLevelReached { get; set; }

        public bool RequiredBuildingConstructed { get; set; }

        public int RequiredBuildingId { get; set; }

        public int RequiredBuildingLevel { get; set; }

        /// <summary>
        /// The buff of the given property, or null when this level has none.
        /// </summary>
        public BuffVO GetBuff(int propertyId)
        {
            return Buffs == null ? null : Buffs.Find(buff => buff.PropertyID == propertyId);
        }
    }
}
