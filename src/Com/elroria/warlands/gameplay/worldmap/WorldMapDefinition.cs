using System.Collections.Generic;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// The world map's layout as read from the head of its binary file: world size and midpoint,
    /// the file segments it is split into, how many bits a tile's terrain type and variant take,
    /// whether the segments are compressed, and the decoration seed. Every terrain type can be
    /// used unless the list is narrowed.
    /// </summary>
    public class WorldMapDefinition : IWorldmapDefinition
    {
        public WorldMapDefinition()
        {
            UsedTerrainTypes = new List<TerrainType> { TerrainType.Plain, TerrainType.Forest, TerrainType.Mountain, TerrainType.Ice, TerrainType.Swamp };
        }

        public int Seed { get; set; }

        public IntVector2 WorldSize { get; set; }

        public IntVector2 FileSegmentSize { get; set; }

        public IntVector2 WorldMidPoint { get; set; }

        public IntVector2 FileSegmentAmount { get; set; }

        public int BitsPerType { get; set; }

        public int BitsPerVariant { get; set; }

        public bool IsCompressed { get; set; }

        public List<TerrainType> UsedTerrainTypes { get; set; }
    }
}
