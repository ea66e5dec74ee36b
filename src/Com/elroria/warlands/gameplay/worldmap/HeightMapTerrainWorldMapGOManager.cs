namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// The world map's terrain manager, made by WorldMapViewEntryPoint under its transform. The
    /// terrain (height map chunks and their decorations) is laid out for the camera's visible
    /// rect from the terrain data; its placers (TerrainObjectPositioner) read the camera status
    /// and the terrain data through it.
    /// </summary>
    public class HeightMapTerrainWorldMapGOManager : AWorldMapGOManager
    {
        public IWorldMapCameraStatusModelReader CameraStatusModel
        {
            get { return WorldMapCameraStatusModel; }
        }
    }
}
