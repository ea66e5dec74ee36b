using com.elroria.warlands.gameplay.helpers;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Converts between world map tiles and scene positions. Tiles are pointy-top hexes in offset
    /// coordinates with the odd rows shifted half a tile to the right (as PathNode reads them),
    /// one unit wide; x grows with the column and the row runs opposite to world Z. Tile (0,0)
    /// is centred on the origin, on the y = 0 plane.
    /// </summary>
    public static class WorldMapHelper
    {
        /// <summary>Distance between the centres of two neighbouring rows: sqrt(3)/2.</summary>
        public const float RowDistance = 0.8660254f;

        /// <summary>How far the front, back and middle spots of a tile lie from its centre.</summary>
        public const float SpotOffset = 0.25f;

        public static Vector3 HexCoordinateToUnityPosition(this IntVector2 hexCoordinate, TilePositionType tilePosition)
        {
            Vector3 center = new Vector3(hexCoordinate.x + 0.5f * (hexCoordinate.y & 1), 0f, -hexCoordinate.y * RowDistance);
            switch (tilePosition)
            {
                case TilePositionType.Front:
                    return center + new Vector3(0f, 0f, -SpotOffset);
                case TilePositionType.Back:
                    return center + new Vector3(0f, 0f, SpotOffset);
                case TilePositionType.MiddleLeft:
                    return center + new Vector3(-SpotOffset, 0f, 0f);
                case TilePositionType.MiddleRight:
                    return center + new Vector3(SpotOffset, 0f, 0f);
                default:
                    return center;
            }
        }

        /// <summary>
        /// The tile a scene position lies on (its height is ignored): the nearest hex centre, found
        /// by rounding the position's cube coordinates.
        /// </summary>
        public static IntVector2 UnityPositionToHexCoordinate(Vector3 position)
        {
            float r = -position.z / RowDistance;
            float q = position.x - r * 0.5f;
            float s = -q - r;

            int roundQ = Mathf.RoundToInt(q);
            int roundR = Mathf.RoundToInt(r);
            int roundS = Mathf.RoundToInt(s);
            float diffQ = Mathf.Abs(roundQ - q);
            float diffR = Mathf.Abs(roundR - r);
            float diffS = Mathf.Abs(roundS - s);
            if (diffQ > diffR && diffQ > diffS)
            {
                roundQ = -roundR - roundS;
            }
            else if (diffR > diffS)
            {
                roundR = -roundQ - roundS;
            }

            return new IntVector2(roundQ + (roundR - (roundR & 1)) / 2, roundR);
        }

        /// <summary>
        /// The tile's key in the path finder's node sets (PathfindingHelper's reference id).
        /// </summary>
        public static int GetReferenceIDByCoordinates(this IntVector2 hexCoordinate)
        {
            return PathfindingHelper.GetReferenceIDByCoordinates(hexCoordinate);
        }

        public static bool IsInRange(IntVector2 position, Rect visibleRect)
        {
            return visibleRect.Contains(new Vector2(position.x, position.y));
        }
    }
}
