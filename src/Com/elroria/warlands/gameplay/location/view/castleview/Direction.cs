/*
 * Four compass directions in clockwise order, North first, numbered 0 to 3.
 */
namespace com.elroria.warlands.gameplay.location.view.castleview

{

    public enum Direction

    {

        North,

        East,

        South,

        West

    }

}
