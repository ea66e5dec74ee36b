/*
 * Name colouring groups by relation, with Alliance first at zero.
 */
namespace com.elroria.warlands.gameplay.nameplates.enums

{

    public enum ObjectNameColoring

    {

        Alliance,

        Own,

        NPC,

        Other

    }

}
