/*
 * Corner indices for canvas bounds, running clockwise from bottom left at 0 to bottom right at 3.
 */
namespace Source.com.elroria.warlands.utils.ui
{
    public static class CanvasBoundsIndex
    {
        public const int BottomLeft = 0;
        public const int TopLeft = 1;
        public const int TopRight = 2;
        public const int BottomRight = 3;
    }
}
