/*
 * Time mission categories: None at 0, then daily, alliance and VIP.
 */
namespace com.elroria.warlands.gameplay.timeMissions

{

    public enum TimeMissionCategory

    {

        None,

        Daily,

        Alliance,

        Vip

    }

}
