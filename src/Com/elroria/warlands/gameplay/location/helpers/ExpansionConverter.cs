/*
 * Translates between expansion item ids and expansion directions, and maps server coordinates to
 * sector indices.
 */
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.location.helpers
{
    public static class ExpansionConverter
    {
        public static ExpansionDirection IdToExpansionDirection(int id)
        {
            switch (id)
            {
                case 102500021:
                    return ExpansionDirection.Horizontal;
                case 102500023:
                    return ExpansionDirection.Vertical;
                default:
                    return ExpansionDirection.None;
            }
        }

        /// <summary>
        /// Unknown ids map to None and None maps to -1, so only the two directions survive a round
        /// trip.
        /// </summary>
        public static int ExpansionDirectionToId(ExpansionDirection direction)
        {
            switch (direction)
            {
                case ExpansionDirection.Horizontal:
                    return 102500021;
                case ExpansionDirection.Vertical:
                    return 102500023;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Integer division truncates toward zero: x 25 with sector size 10 gives 2. A sector size
        /// of 0 throws DivideByZeroException.
        /// </summary>
        public static IntVector2 ServerCoordsToExpansionSectorCoords(int x, int y, int sectorSize)
        {
            int sectorX = x/sectorSize;
            int sectorY = y/sectorSize;
            return new IntVector2(sectorX, sectorY);
        }
    }
}
