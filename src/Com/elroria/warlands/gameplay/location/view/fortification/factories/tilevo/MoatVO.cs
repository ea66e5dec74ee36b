/*
 * A fortification tile that is never a corner; it passes column, row and type to the base with
 * isCorner false.
 */
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;

namespace com.elroria.warlands.gameplay.location.view.fortification.factories.tilevo
{
    public class MoatVO : FortificationTileVO
    {
        public MoatVO(int column, int row, TileType type) : base(column, row, type, false)
        {
        }
    }
}
