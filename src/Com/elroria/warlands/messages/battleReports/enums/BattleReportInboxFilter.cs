/*
 * Battle report inbox filters: All at 0, then attack, defend, support and outpost.
 */
namespace com.elroria.warlands.messages.battleReports.enums

{

    public enum BattleReportInboxFilter

    {

        All,

        Attack,

        Defend,

        Support,

        Outpost

    }

}
