/*
 * Holds one fortification tile's column, row, type and corner flag. From these it derives the
 * tile's grid position, and its size from the tile type.
 */
using com.elroria.warlands.gameplay.location.view.castleview.helper;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo
{
    public class FortificationTileVO
    {
        public FortificationTileVO(int column, int row, TileType type, bool isCorner = false)
        {
            Column = column;
            Row = row;
            Type = type;
            IsCorner = isCorner;

            // Shifts column and row down by one. For example, column 5 and row 3 give the position
            // (4, 2).
            Position = new IntVector2(column - 1, row - 1);

            Size = type.GetSizeForTileType();
        }

        public int Column { get; private set; }

        public int Row { get; private set; }

        public IntVector2 Position { get; private set; }

        public IntVector2 Size { get; private set; }

        public bool IsCorner { get; private set; }

        public TileType Type { get; private set; }
    }
}
