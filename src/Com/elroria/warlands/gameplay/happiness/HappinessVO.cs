using System.Collections.Generic;
using com.elroria.warlands.gameplay.happiness.utils;

namespace com.elroria.warlands.gameplay.happiness
{
    /// <summary>
    /// The happiness of the own castle by source, the total and its share of the maximum, and the
    /// production speed buff it gives (a fraction: 0.05 is five per cent).
    /// </summary>
    public class HappinessVO
    {
        public float HouseHappiness { get; set; }
        public float DamageHappiness { get; set; }
        public float DecorationHappiness { get; set; }
        public float BuffHappiness { get; set; }
        public float TotalHappiness { get; set; }
        public float HappinessPercent { get; set; }
        public float ProductionSpeedBuff { get; set; }
        public List<HappinessBuffVo> Buffs { get; set; }

        /// <summary>
        /// What the speed buff adds to a production of this amount, e.g. 200 at 0.05 gives 10.
        /// </summary>
        public float GetProductionBuff(float normalAmount)
        {
            return normalAmount * ProductionSpeedBuff;
        }
    }
}
