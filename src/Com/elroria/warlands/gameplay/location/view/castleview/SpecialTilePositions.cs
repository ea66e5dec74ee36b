/*
 * Shared, mutable static grid indices for the gate row and the keep's column and row.
 */
namespace com.elroria.warlands.gameplay.location.view.castleview
{
    public class SpecialTilePositions
    {
        public static int GateRowIndex = 10;
        public static int KeepColumnIndex = -8;
        public static int KeepRowIndex = -18;
    }
}
