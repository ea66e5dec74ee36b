using System.Collections.Generic;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// A hero in a battle report with its level, experience, skin, strength and its units.
    /// </summary>
    public class BattleReportHeroVO
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public bool IsBossMonster { get; set; }

        public bool IsMain { get; set; }

        public int Level { get; set; }

        public int XP { get; set; }

        public int Skin { get; set; }

        public int Attack { get; set; }

        public int Defense { get; set; }

        public List<BattleReportUnitVO> Tools { get; set; }

        public List<BattleReportUnitVO> Soldiers { get; set; }

        public int NumberOfSoldiers { get; set; }
    }
}
