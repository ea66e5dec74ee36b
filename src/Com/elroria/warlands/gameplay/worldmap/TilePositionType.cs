/*
 * Tile positions: Center at 0, then front, the two middle sides, and back.
 */
namespace com.elroria.warlands.gameplay.worldmap

{

    public enum TilePositionType

    {

        Center,

        Front,

        MiddleLeft,

        MiddleRight,

        Back

    }

}
