using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.messages.battleReports;
using com.elroria.warlands.messages.battleReports.parsing;
using com.elroria.warlands.messages.battleReports.vo;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.Military
{
    public class BattleReportParserTests
    {
        [Fact]
        public void CastleWithoutSoldiersKeepsItsToolsInIdOrderAndCountsNoSoldiers()
        {
            JToken team = JObject.Parse("{\"castle\": {\"t\": {\"205\": 3, \"101\": 5}, \"health\": 80}}");

            BattleReportCastleVO castle = BattleReportCastleParser.Parse(team, new BalancingXmlModel(), 1);

            Assert.Equal(80, castle.Health);
            Assert.Equal(0, castle.NumberOfSoldiers);
            // Tools without balancing data are kept.
            Assert.Equal(new[] { 101, 205 }, castle.Tools.ConvertAll(t => t.ID));
            Assert.Equal(5, castle.Tools[0].PreAmount);
            Assert.Null(BattleReportCastleParser.Parse(JObject.Parse("{}"), new BalancingXmlModel(), 1));
        }

        [Fact]
        public void TitleFollowsTheReadersSideResultAndSupport()
        {
            var report = new BattleReportVO(1, "{}", false) { IsAttacker = false, IsSupporter = true, IsWinner = true };
            Assert.Equal(7, BattleReportTitleLocalization.GetTitleLocalizationIndex(report));
            report.IsAttacker = true;
            report.IsSupporter = false;
            Assert.Equal(2, BattleReportTitleLocalization.GetTitleLocalizationIndex(report));
        }
    }
}
