/*
 * Castle tile kinds, with None at 0. They cover moat edges per side, moat corners and a bridge, a
 * tower, walls per side in a plain and a "4" variant, a gatehouse and a keep.
 */
namespace com.elroria.warlands.gameplay.location.view.castleview

{

    public enum TileType

    {

        None,

        MoatNorth,

        MoatEast,

        MoatSouth,

        MoatWest,

        MoatCornerTop,

        MoatCornerInner,

        MoatCornerOuter,

        MoatCornerLeft,

        MoatCornerRight,


        MoatBridge,


        Tower,

        WallNorth,

        WallEast,

        WallSouth,

        WallWest,

        WallNorth4,

        WallEast4,

        WallSouth4,

        WallWest4,

        Gatehouse,

        Keep,

    }

}
