/*
 * Immutable record of one move between adjacent hexes: start, end, a direction stored as an int,
 * and a step distance that defaults to 1. PathVO sums these distances into VirtualPathDistance.
 */
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.pathfinding
{
    public class PathStepVO
    {
        public PathStepVO(IntVector2 startHexPoint, IntVector2 endHexPoint, int direction, int stepDistanceSoFar = 1)
        {
            StartHexCoordinate = startHexPoint;
            EndHexCoordinate = endHexPoint;
            MovementDirection = direction;
            StepDistanceSoFar = stepDistanceSoFar;
        }

        public IntVector2 StartHexCoordinate { get; private set; }

        public IntVector2 EndHexCoordinate { get; private set; }

        public int StepDistanceSoFar { get; private set; }

        public int MovementDirection { get; private set; }
    }
}
