using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Lays out the world map's terrain in chunks; the camera's visible rect is taken as it is
    /// when a chunk manager is given (CameraTools). A tile's scene position is its hex centre,
    /// lifted by the terrain height (none without terrain art).
    /// </summary>
    public class ChunkTerrainManager : MonoBehaviour
    {
        [SerializeField]
        private float terrainHeight;

        public Vector3 GetWorldmapPosition(IntVector2 hexCoordinate)
        {
            return WorldMapHelper.HexCoordinateToUnityPosition(hexCoordinate, TilePositionType.Center) + new Vector3(0f, terrainHeight, 0f);
        }
    }
}
