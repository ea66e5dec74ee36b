/*
 * View priorities with explicit values, from Multi at 0 to Selected at 7.
 */
namespace com.elroria.warlands.gameplay.nameplates.enums

{

    public enum ObjectNameViewPriority

    {

        Multi = 0,

        Own = 1,

        AlliedHero = 2,

        Battle = 3,

        NPC = 4,

        OtherCastles = 5,

        EnemyHeroes = 6,

        Selected = 7

    }

}
