using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// One hero movement on the world map: where it started and ends, the hex directions of its
    /// path, the step reached (Index) and the next tile, and the time to arrival in milliseconds.
    /// </summary>
    public class MovementVO
    {
        public IntVector2 StartPosition { get; set; }

        public IntVector2 EndPosition { get; set; }

        public IntVector2 NextPosition { get; set; }

        public List<int> Directions { get; set; }

        public int Index { get; set; }

        public float ArrivalTimeDelta { get; set; }

        /// <summary>
        /// True when the other movement runs between the same two tiles (so its path can be kept).
        /// </summary>
        public bool StartAndEndPointsEqual(MovementVO other)
        {
            return other != null && StartPosition == other.StartPosition && EndPosition == other.EndPosition;
        }
    }
}
