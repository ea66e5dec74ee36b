/*
 * Holds the per-tile search state that PathFinder reads and writes: cost so far, estimate,
 * combined score, parent link and walkability, plus a coordinate fixed at construction. It also
 * converts the stored offset coordinate to cube coordinates, with the same formula in both static
 * and instance forms.
 */
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.pathfinding
{
    public class PathNode
    {
        /// <summary>
        /// Starts walkable, with all costs zero and no parent. The search's start node relies on
        /// PathCostSoFar starting at zero.
        /// </summary>
        public PathNode(IntVector2 coordinate, int newweight = 0)
        {
            HexCoordinate = coordinate;
            Weight = newweight;
            EstimatedCostToDestination = 0;
            PathCostSoFar = 0;
            Score = 0;
            ParentNode = null;
            IsWalkable = true;
        }

        public float PathCostSoFar { get; set; }

        public float EstimatedCostToDestination { get; set; }

        public float Score { get; set; }

        public int Weight { get; set; }

        public bool IsWalkable { get; set; }

        public PathNode ParentNode { get; set; }

        public IntVector2 HexCoordinate { get; private set; }

        /// <summary>
        /// Zeroes only the two cost fields and keeps Score, ParentNode and IsWalkable.
        /// </summary>
        public void Reset()
        {
            PathCostSoFar = 0;
            EstimatedCostToDestination = 0;
        }

        #region static

        public static Vector3 GetCubicCoordinates(IntVector2 hexCoordinate)
        {
            return
                new Vector3(GetCubicCoordinateX(hexCoordinate), GetCubicCoordinateY(hexCoordinate),
                    GetCubicCoordinateZ(hexCoordinate));
        }

        /// <summary>
        /// Subtracting y &amp; 1 makes the numerator even, so the division is exact even for
        /// negative rows. For (3,5), (5-1)/2 = 2 gives X = 1, Z is 5 and Y is -6, and the three sum
        /// to zero.
        /// </summary>
        public static int GetCubicCoordinateX(IntVector2 hexCoordinate)
        {
            return hexCoordinate.x - (hexCoordinate.y - (hexCoordinate.y & 1)) / 2;
        }

        public static int GetCubicCoordinateY(IntVector2 hexCoordinate)
        {
            return -GetCubicCoordinateX(hexCoordinate) - GetCubicCoordinateZ(hexCoordinate);
        }

        public static int GetCubicCoordinateZ(IntVector2 hexCoordinate)
        {
            return hexCoordinate.y;
        }

        #endregion

        #region Cube coordinates

        public int GetCubeX()
        {
            return HexCoordinate.x - (HexCoordinate.y - (HexCoordinate.y & 1)) / 2;
        }

        public int GetCubeY()
        {
            return -GetCubeX() - GetCubeZ();
        }

        public int GetCubeZ()
        {
            return HexCoordinate.y;
        }

        #endregion
    }
}
