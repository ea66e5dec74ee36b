using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// The world map's terrain manager, made by WorldMapViewEntryPoint under its transform. The
    /// terrain (height map chunks and their decorations) is laid out for the camera's visible
    /// rect from the terrain data, whose segments under the rect are loaded for it; its placers
    /// (TerrainObjectPositioner) read the camera status and the terrain data through it.
    /// </summary>
    public class HeightMapTerrainWorldMapGOManager : AWorldMapGOManager
    {
        public IWorldMapCameraStatusModelReader CameraStatusModel
        {
            get { return WorldMapCameraStatusModel; }
        }

        public override void DoUpdate(Rect visibleRect)
        {
            // One tile of each segment under the rect: reading it loads the segment.
            int stepX = Mathf.Max(1, TerrainDataModel.SegmentSize.x);
            int stepY = Mathf.Max(1, TerrainDataModel.SegmentSize.y);
            for (float x = visibleRect.xMin; x < visibleRect.xMax + stepX; x += stepX)
            {
                for (float y = visibleRect.yMin; y < visibleRect.yMax + stepY; y += stepY)
                {
                    TerrainDataModel.GetTerrainDefinition((int)Mathf.Min(x, visibleRect.xMax), (int)Mathf.Min(y, visibleRect.yMax));
                }
            }
        }
    }
}
