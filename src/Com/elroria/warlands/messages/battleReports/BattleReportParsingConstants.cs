/*
 * Shared values for battle report parsing: the ID used for NPC participants, the NPC name prefix,
 * and the kingdom prefixes that are stripped from NPC unit names.
 */
namespace com.elroria.warlands.messages.battleReports
{
    public static class BattleReportParsingConstants
    {
        public const int NpcID = -1;
        public const string NpcPrefix = "npc_";

        public static readonly string[] KingdomPrefixes = {"ice_", "swamp_"};
    }
}
