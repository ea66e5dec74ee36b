using System.Collections.Generic;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// The defended castle in a battle report: its tools, its soldiers and its health.
    /// </summary>
    public class BattleReportCastleVO
    {
        public BattleReportCastleVO()
        {
            Tools = new List<BattleReportUnitVO>();
            Soldiers = new List<BattleReportUnitVO>();
        }

        public List<BattleReportUnitVO> Tools { get; set; }

        public List<BattleReportUnitVO> Soldiers { get; set; }

        public int Health { get; set; }

        public int NumberOfSoldiers { get; set; }
    }
}
