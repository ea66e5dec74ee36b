/*
 * Turns a MessageVO into a BattleReportVO in two separate calls, one that parses the header and
 * one that parses the body.
 */
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.messages.vo;

namespace com.elroria.warlands.messages.battleReports.parsing
{
	public interface IBattleReportParser
	{
		BattleReportVO ParseHeader(MessageVO message);

		BattleReportVO ParseBody(MessageVO message);
	}
}
