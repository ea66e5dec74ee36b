/*
 * Checks battle report parsing at three levels: the castle parser on a raw JSON team, the title
 * index chosen from the reader's side, result and support flags, and a full parser built from an
 * injection binder that fills one report from a mail header and then from its body. The full
 * parser needs an own player with area 1, and the header's MapId of 1 matches that area.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.factories;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.messages.battleReports.enums;
using com.elroria.warlands.messages.vo;
using com.elroria.warlands.gameplay.worldmap;
using strange.extensions.injector.impl;
using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;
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
            // Tool ids 205 and 101 are listed out of order, with amounts 3 and 5.
            JToken team = JObject.Parse("{\"castle\": {\"t\": {\"205\": 3, \"101\": 5}, \"health\": 80}}");

            // A new, empty balancing model, so none of the tools has balancing data.
            BattleReportCastleVO castle = BattleReportCastleParser.Parse(team, new BalancingXmlModel(), 1);

            Assert.Equal(80, castle.Health);
            Assert.Equal(0, castle.NumberOfSoldiers);
            // Tools without balancing data are kept.
            Assert.Equal(new[] { 101, 205 }, castle.Tools.ConvertAll(t => t.ID));
            Assert.Equal(5, castle.Tools[0].PreAmount);
            // A team without a castle parses to null.
            Assert.Null(BattleReportCastleParser.Parse(JObject.Parse("{}"), new BalancingXmlModel(), 1));
        }

        [Fact]
        public void TitleFollowsTheReadersSideResultAndSupport()
        {
            // A supporter who defended and won gives index 7; an attacker who is not a supporter
            // gives index 2.
            var report = new BattleReportVO(1, "{}", false) { IsAttacker = false, IsSupporter = true, IsWinner = true };
            Assert.Equal(7, BattleReportTitleLocalization.GetTitleLocalizationIndex(report));
            report.IsAttacker = true;
            report.IsSupporter = false;
            Assert.Equal(2, BattleReportTitleLocalization.GetTitleLocalizationIndex(report));
        }

        [Fact]
        public void HeaderAndBodyFillOneReportFromTheReadersSide()
        {
            // Only the models the parser needs are bound, with a terrain model that has no world
            // map data.
            var binder = new InjectionBinder();
            binder.Bind<BalancingXmlModel>().ToSingleton();
            binder.Bind<GameEntityFactory>().ToSingleton();
            binder.Bind<GameEntityModel>().Bind<IGameEntityModelReader>().To<GameEntityModel>().ToSingleton();
            binder.Bind<IWorldMapDataService>().ToValue(new NoWorldMapData());
            binder.Bind<TerrainDataModel>().Bind<ITerrainDataModelReader>().To<TerrainDataModel>().ToSingleton();
            binder.Bind<BattleReportVoFactory>().ToSingleton();
            binder.Bind<StandardBattleReportParser>().ToSingleton();
            binder.GetInstance<GameEntityModel>().CreateOrGetGameEntity(new GameEntityCreationVO
            {
                Token = new GameEntityToken(5, DataEntityTypeClient.DataEntityTypeType.PLAYER),
                IsOwnEntity = true
            }, out _);
            binder.GetInstance<GameEntityModel>().OwnPlayer.AreaIds = new System.Collections.Generic.List<int> { 1 };
            // The parser is taken from the factory's binding and used only through the parser
            // interface.
            IBattleReportParser parser = binder.GetInstance<BattleReportVoFactory>();
            var mail = new MessageVO
            {
                MailId = 3,
                Type = DataMailTypeType.BATTLE_REPORT,
                Header = "{\"winner\": 0, \"isAttacker\": false, \"isSupporter\": false, \"isDestruction\": true, \"attackerName\": \"Foe\", "
                    + "\"defenderName\": \"Me\", \"mainAttName\": \"Foe\", \"mainDefName\": \"Me\", \"MapId\": 1}"
            };

            // The header gives winner 0, a defending reader and a destruction battle.
            BattleReportVO report = parser.ParseHeader(mail);
            // A defender reads the attacker as sender and wins when the defender side won.
            Assert.Equal("Foe", report.SenderName);
            Assert.True(report.IsWinner);
            Assert.Equal(BattleReportBattleType.DestructionBattle, report.BattleType);
            // A player with one kingdom reads every report in Limbo.
            Assert.Equal(com.elroria.warlands.gameplay.gameEntity.entities.area.enums.KingdomType.Limbo, report.KingdomType);

            // Defender 9 is listed before the own player 5 in the body JSON.
            report.Body = "{\"att\": {\"fac_id\": 1, \"p\": {\"7\": {\"lvl\": 4, \"name\": \"Foe\", \"heroes\": {\"70\": {\"lvl\": 2, \"name\": \"H\", \"main\": true}}}}}, "
                + "\"def\": {\"fac_id\": 2, \"p\": {\"9\": {\"lvl\": 1, \"name\": \"Ally\"}, \"5\": {\"lvl\": 3, \"name\": \"Me\"}}, \"castle\": {\"health\": 40}}, "
                + "\"loot\": {\"1\": 50}}";
            // ParseBody fills the same report in place and returns it.
            Assert.Same(report, parser.ParseBody(report));

            // Player 7 is the only attacker and has the main hero.
            Assert.Equal(7, report.AttackingTeam.MainPlayer.ID);
            Assert.Equal("H", report.AttackingPlayers[0].Heroes[0].Name);
            // Without a main hero the defenders' main player is one without heroes; the own
            // player is listed first.
            Assert.Equal(5, report.DefendingPlayers[0].ID);
            Assert.NotNull(report.DefendingTeam.MainPlayer);
            Assert.Equal(40, report.DefendingTeam.Castle.Health);
            // Loot is keyed by the id from the body, here 1 with amount 50.
            Assert.Equal(50, report.Loot[1]);
        }
    }
}
