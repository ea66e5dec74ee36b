using System.Collections.Generic;
using static Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork;

namespace com.elroria.warlands.messages.battleReports.vo
{
    /// <summary>
    /// A player of one side with the heroes that fought; an ID of -1 is an NPC.
    /// </summary>
    public class BattleReportPlayerVO
    {
        public BattleReportPlayerVO()
        {
            Heroes = new List<BattleReportHeroVO>();
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public int Level { get; set; }

        public int Honor { get; set; }

        public int Fear { get; set; }

        public bool IsBossMonster { get; set; }

        public DataWorldMapObjectTypeType BossMonsterType { get; set; }

        public List<BattleReportHeroVO> Heroes { get; private set; }

        public int NumberOfSoldiers { get; set; }
    }
}
