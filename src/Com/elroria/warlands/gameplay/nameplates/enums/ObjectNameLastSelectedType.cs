/*
 * Kind of object selected last, with None as the zero default.
 */
namespace com.elroria.warlands.gameplay.nameplates.enums

{

    public enum ObjectNameLastSelectedType

    {

        None,

        Hero,

        Castle,

        Group,

        Battle,

        Npc,

        Treasure,

        Outpost

    }

}
