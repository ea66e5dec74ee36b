using System;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// A soldier or tool level in a battle report with its amounts before and after the battle.
    /// Lists of units sort by regiment type, then by tier, then by id.
    /// </summary>
    public class BattleReportUnitVO : IComparable<BattleReportUnitVO>
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public string IconName { get; set; }

        public int Tier { get; set; }

        public int RegimentType { get; set; }

        public int PreAmount { get; set; }

        public int PostAmount { get; set; }

        public int WoundedAmount { get; set; }

        public int AutoHealedAmount { get; set; }

        public int CompareTo(BattleReportUnitVO other)
        {
            if (other == null)
            {
                return 1;
            }

            if (RegimentType != other.RegimentType)
            {
                return RegimentType.CompareTo(other.RegimentType);
            }

            if (Tier != other.Tier)
            {
                return Tier.CompareTo(other.Tier);
            }

            return ID.CompareTo(other.ID);
        }
    }
}
