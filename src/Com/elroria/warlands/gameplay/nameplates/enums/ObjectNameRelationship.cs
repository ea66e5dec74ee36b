/*
 * How an object relates to the player, with Own at zero.
 */
namespace com.elroria.warlands.gameplay.nameplates.enums

{

    public enum ObjectNameRelationship

    {

        Own,

        Allied,

        Enemy,

        NPC

    }

}
