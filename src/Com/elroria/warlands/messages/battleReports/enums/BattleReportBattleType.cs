/*
 * Battle report kinds: destruction at 0 and assault at 1.
 */
namespace com.elroria.warlands.messages.battleReports.enums

{

    public enum BattleReportBattleType

    {

        DestructionBattle,

        AssaultBattle,

    }

}
