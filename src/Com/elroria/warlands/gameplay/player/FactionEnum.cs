/*
 * Factions with explicit fixed numbers and no zero member, so a default value of 0 matches no
 * name.
 */
namespace com.elroria.warlands.gameplay.player

{

    public enum FactionEnum

    {

        Lion = 119100000,

        Dragon = 119100001,

        Bear = 119100002,

        Savages = 119200000,


    }

}
