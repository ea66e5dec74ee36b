/*
 * Builds a castle summary from a team's "castle" JSON object. The summary includes its tools, its
 * soldiers from the nested "s" object, and its health. The soldier count is the sum of each
 * soldier's pre-battle amount. If the team has no castle entry, the result is null.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.utils.json;
using Newtonsoft.Json.Linq;

namespace com.elroria.warlands.messages.battleReports
{
    public static class BattleReportCastleParser
    {
        private const string Soldiers = "s";
        private const string Castle = "castle";
        private const string Health = "health";

        public static BattleReportCastleVO Parse(JToken teamToken, BalancingXmlModel balancingXmlModel, int currentFactionID)
        {
            JToken castleToken = teamToken[Castle];
            if (castleToken != null)
            {
                BattleReportCastleVO castleVo = new BattleReportCastleVO();
                // The tool parser reads the "t" key directly from the castle object, so tools sit
                // beside "s" rather than inside it.
                castleVo.Tools = BattleReportToolParser.Parse(castleToken, balancingXmlModel, currentFactionID);
                JToken soldiersToken = castleToken[Soldiers];
                // If the "s" object is absent, the soldiers are left as the value object created
                // them.
                if (soldiersToken != null)
                {
                    castleVo.Soldiers = BattleReportSoldierParser.Parse(soldiersToken, balancingXmlModel, currentFactionID);
                }
                castleVo.Health = JsonTools.GetInteger(castleToken, Health, LogMessageType.Messages);
                castleVo.NumberOfSoldiers = BattleReportParsingHelper.GetTotalSoldierCount(castleVo.Soldiers);
                return castleVo;
            }
            return null;
        }
    }
}
