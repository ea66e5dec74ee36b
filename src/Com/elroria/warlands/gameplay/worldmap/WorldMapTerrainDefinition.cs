namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// The terrain of one world map tile as stored in the terrain data: its type and the variant
    /// of that type's objects.
    /// </summary>
    public struct WorldMapTerrainDefinition
    {
        public WorldMapTerrainDefinition(TerrainType terrainType, int variant)
        {
            TerrainType = terrainType;
            Variant = variant;
        }

        public TerrainType TerrainType { get; private set; }

        public int Variant { get; private set; }
    }
}
