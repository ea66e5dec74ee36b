/*
 * Implements IBattleReportParser by passing header and body parsing straight to the injected
 * StandardBattleReportParser. That parser must be injected before either method is called.
 */
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.messages.vo;

namespace com.elroria.warlands.messages.battleReports.parsing
{
    public class BattleReportVoFactory : IBattleReportParser
    {
        [Inject]
        public StandardBattleReportParser StandardBattleReportParser { get; set; }

        public BattleReportVO ParseHeader(MessageVO message)
        {
            // The message version is read here, but both methods call the same standard parser.
            int dataAdapterVersion = message.Version;

            return StandardBattleReportParser.ParseHeader(message);
        }

        public BattleReportVO ParseBody(MessageVO message)
        {
            int dataAdapterVersion = message.Version;

            return StandardBattleReportParser.ParseBody(message);
        }
    }
}
