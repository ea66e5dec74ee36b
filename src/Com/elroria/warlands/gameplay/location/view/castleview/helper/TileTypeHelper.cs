using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.castleview.helper
{
    /// <summary>
    /// The cells a fortification tile covers, as the tower connection modifier lays them out: a
    /// tower takes 2x2 (walls start two cells past it), a big wall piece runs 4 cells along its
    /// wall and a small one 1, both as thick as a tower; the gatehouse takes a tower slot and
    /// reaches two rows above it. Moat pieces and the keep take one cell.
    /// </summary>
    public static class TileTypeHelper
    {
        public static IntVector2 GetSizeForTileType(this TileType type)
        {
            switch (type)
            {
                case TileType.Tower:
                    return new IntVector2(2, 2);
                case TileType.WallNorth4:
                case TileType.WallSouth4:
                    return new IntVector2(4, 2);
                case TileType.WallEast4:
                case TileType.WallWest4:
                    return new IntVector2(2, 4);
                case TileType.WallNorth:
                case TileType.WallSouth:
                    return new IntVector2(1, 2);
                case TileType.WallEast:
                case TileType.WallWest:
                    return new IntVector2(2, 1);
                case TileType.Gatehouse:
                    return new IntVector2(2, 4);
                default:
                    return new IntVector2(1, 1);
            }
        }
    }
}
