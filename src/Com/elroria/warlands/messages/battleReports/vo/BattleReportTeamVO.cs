using System.Collections.Generic;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// One side of a battle: its alliance and faction, its players (the main player among them)
    /// and, for a defended castle, the castle.
    /// </summary>
    public class BattleReportTeamVO
    {
        public BattleReportTeamVO()
        {
            Players = new List<BattleReportPlayerVO>();
        }

        public string AllianceName { get; set; }

        public int FactionID { get; set; }

        public List<BattleReportPlayerVO> Players { get; private set; }

        public BattleReportPlayerVO MainPlayer { get; set; }

        public BattleReportCastleVO Castle { get; set; }
    }
}
