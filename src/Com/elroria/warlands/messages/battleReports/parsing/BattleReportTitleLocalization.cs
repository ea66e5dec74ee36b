/*
 * Chooses one of eight title text indices from a report's attacker, supporter, and winner flags.
 * Equivalently, the index is 0 for attacker or 1 for defender, plus 2 for a win, plus 4 for a
 * supporter. For example, a defender who supported and won gets 1 + 2 + 4 = 7.
 */
using com.elroria.warlands.messages.battleReports.vo;

namespace com.elroria.warlands.messages.battleReports.parsing
{
    public static class BattleReportTitleLocalization
    {
        private const int AttackDefeatTextIndex = 0;
        private const int DefenseDefeatTextIndex = 1;
        private const int AttackVictoryTextIndex = 2;
        private const int DefenseVictoryTextIndex = 3;
        private const int AttackDefeatSupportedTextIndex = 4;
        private const int DefenseDefeatSupportedTextIndex = 5;
        private const int AttackVictorySupportedTextIndex = 6;
        private const int DefenseVictorySupportedTextIndex = 7;

        public static int GetTitleLocalizationIndex(BattleReportVO report)
        {
            // The attacker flag is checked first, so a supporter's side is decided by IsAttacker.
            if (report.IsAttacker)
            {
                if (report.IsSupporter)
                {
                    return report.IsWinner ? AttackVictorySupportedTextIndex : AttackDefeatSupportedTextIndex;
                }
                return report.IsWinner ? AttackVictoryTextIndex : AttackDefeatTextIndex;
            }

            if (report.IsSupporter)
            {
                return report.IsWinner ? DefenseVictorySupportedTextIndex : DefenseDefeatSupportedTextIndex;
            }
            return report.IsWinner ? DefenseVictoryTextIndex : DefenseDefeatTextIndex;
        }
    }
}
