/*
 * Military production kinds: recruiting, upgrading and healing, numbered 0 to 2.
 */
namespace com.elroria.warlands.gameplay.military.enums

{

    public enum MilitaryProductionType

    {

        Recruiting,

        Upgrade,

        Healing

    }

}
