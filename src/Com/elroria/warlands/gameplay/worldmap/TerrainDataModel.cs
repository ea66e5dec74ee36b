/*
 * Answers terrain questions for any world tile by mapping the tile to a fixed-size segment,
 * finding that segment's decoded bytes and reading the type and variant from them. Initialize must
 * run first, because it copies the world, segment and bit-layout values and allocates the segment
 * grid. Segments are stored through AddSegment and dropped with ClearSegment. When a lookup finds
 * an empty slot, it asks WorldMapDataService to load that segment and answers None unless the slot
 * was filled during that call. It also converts positions between the server's midpoint-relative
 * form and the game's zero-based grid.
 */
using Gen.Com.Elroria.Warlands.Worldmap.Util;

namespace com.elroria.warlands.gameplay.worldmap
{
    using utils.helpers;

    public class TerrainDataModel : ITerrainDataModelReader
    {
        [Inject]
        public IWorldMapDataService WorldMapDataService { get; set; }

        public IntVector2 WorldMidPoint { get; private set; }

        public IntVector2 WorldSize { get; private set; }

        public IntVector2 SegmentSize { get; private set; }

        public int BitsPerType { get; private set; }
        public int BitsPerVariant { get; private set; }
        public int Seed { get; private set; }
        public bool IsCompressed { get; private set; }

        /// <summary>
        /// A grid of loaded segments indexed by segment column and row, in which a null slot means
        /// the segment is not loaded.
        /// </summary>
        private TerrainSegmentVO[,] segments;

        public void Initialize(IWorldmapDefinition worldDefinition)
        {
            WorldSize = worldDefinition.WorldSize;
            SegmentSize = worldDefinition.FileSegmentSize;
            WorldMidPoint = worldDefinition.WorldMidPoint;
            BitsPerType = worldDefinition.BitsPerType;
            BitsPerVariant = worldDefinition.BitsPerVariant;
            Seed = worldDefinition.Seed;
            IsCompressed = worldDefinition.IsCompressed;

            // The dimensions come from FileSegmentAmount, which is rounded up so that a partial
            // last segment still gets a slot.
            segments = new TerrainSegmentVO[worldDefinition.FileSegmentAmount.x, worldDefinition.FileSegmentAmount.y];
        }

        /// <summary>
        /// This method takes segment indexes, not tile coordinates, and an index outside the grid
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void AddSegment(int segmentX, int segmentY, TerrainSegmentVO terrainSegmentVo)
        {
            segments[segmentX, segmentY] = terrainSegmentVo;
        }
        
        public bool ContainsSegment(int segmentX, int segmentY)
        {
            return segments[segmentX, segmentY] != null;
        }

        public void ClearSegment(int segmentX, int segmentY)
        {
            segments[segmentX, segmentY] = null;
        }

        private TerrainSegmentVO GetSegment(int x, int y)
        {
            // Tiles outside WorldSize return null without starting a load, so callers fall back to
            // their None defaults.
            if (x < 0 || y < 0 || x >= WorldSize.x || y >= WorldSize.y)
            {
                return null;
            }

            // Integer division picks the segment: with a segment size of 32, tile (70, 5) falls in
            // segment (2, 0).
            var terrainSegment = segments[x / SegmentSize.x, y / SegmentSize.y];

            if (terrainSegment == null)
            {
                WorldMapDataService.RequestSegmentLoad(new WorldMapSegmentRequest(x / SegmentSize.x, y / SegmentSize.y,
                                                                                  SegmentSize.x, SegmentSize.y,
                                                                                  IsCompressed));
                // Re-reads the slot after the request, so a segment stored during that call is
                // used; otherwise this returns null.
                return segments[x / SegmentSize.x, y / SegmentSize.y];
            }

            return terrainSegment;
        }

        public bool CoordinateIsValid(IntVector2 position)
        {
            return !(position.x < 0 || position.y < 0 || position.x >= WorldSize.x || position.y >= WorldSize.y);
        }

        public TerrainType GetTerrainType(int x, int y)
        {
            var terrainSegment = GetSegment(x, y);

            // The remainder gives the tile's position inside its segment: tile (70, 5) with a
            // segment size of 32 becomes local (6, 5).
            return terrainSegment != null ? terrainSegment.GetTerrainType(x % SegmentSize.x, y % SegmentSize.y) 
                                          : TerrainType.None;
        }
        
        public int GetTerrainTypeItemID(int x, int y)
        {
            var terrainSegment = GetSegment(x, y);

            var type = terrainSegment != null ? terrainSegment.GetTerrainType(x % SegmentSize.x, y % SegmentSize.y)
                                              : TerrainType.None;

            // Each listed terrain type maps to a fixed item id, and None or any unlisted type
            // falls through to 0.
            switch (type)
            {
                case TerrainType.Forest:
                    return 113100001;
                case TerrainType.Plain:
                    return 113100000;
                case TerrainType.Mountain:
                    return 113100002;
                case TerrainType.Ice:
                    return 113100003;
                case TerrainType.Swamp:
                    return 113100004;
            }

            return 0;
        }
        
        public string GetTileName(int tileId)
        {
            // Accepts both the small terrain indexes and the item ids returned by
            // GetTerrainTypeItemID, and any other value yields a fallback name.
            switch (tileId)
            {
                case 1:
                case 113100001:
                    return "forest";
                case 0:
                case 113100000:
                    return "plains";
                case 2:
                case 113100002:
                    return "hills";
                case 3:
                case 113100003:
                    return "ice";
                case 4:
                case 113100004:
                    return "swamp";
                default:
                    return "wtf";
            }
        }


        /// <summary>
        /// Returns the terrain type at a given position
        /// </summary>
        /// <param name="position">Position as 2d tile coordinate</param>
        /// <returns>Terrain type at give position, will be <c>TerrainType.None</c> if position is out of bounds</returns>
        public TerrainType GetTerrainType(IntVector2 position)
        {
            var terrainSegment = GetSegment(position.x, position.y);

            return terrainSegment != null ? terrainSegment.GetTerrainType(position.x % SegmentSize.x, position.y % SegmentSize.y) 
                                          : TerrainType.None;
        }

        public int GetTerrainVariant(int x, int y)
        {
            var terrainSegment = GetSegment(x, y);

            return terrainSegment != null ? terrainSegment.GetTerrainVariant(x % SegmentSize.x, y % SegmentSize.y) 
                                          : 0;
        }

        public WorldMapTerrainDefinition GetTerrainDefinition(int x, int y)
        {
            var terrainSegment = GetSegment(x, y);

            // Unknown or out-of-range tiles return a None definition with variant 0 instead of
            // null.
            return terrainSegment != null ? terrainSegment.GetTerrainDefinition(x % SegmentSize.x, y % SegmentSize.y) 
                                          : new WorldMapTerrainDefinition(TerrainType.None, 0);
        }

        public IntVector2 ConvertToGamePosition(IntVector2 serverPosition)
        {
            // Server positions are relative to the world midpoint: with midpoint (500, 500),
            // server position (-3, 4) becomes game position (497, 504).
            return (serverPosition + WorldMidPoint);
        }

        public Coordinate ConvertToGameCoordinate(DataHexPointNetwork serverPosition)
        {
            // MapId is cast straight to KingdomType, so the server's map ids have to line up with
            // the enum's values.
            return new Coordinate(ConvertToGamePosition(new IntVector2(serverPosition.X, serverPosition.Y)),
                                  (gameEntity.entities.area.enums.KingdomType) serverPosition.MapId);
        }
        
        public DataHexPointNetwork ConvertToServerPosition(Coordinate coordinate)
        {
            // This is the inverse of ConvertToGameCoordinate: it subtracts the midpoint and writes
            // the kingdom back as MapId, so a round trip gives back the same values.
            return new DataHexPointNetwork {X = coordinate.x - WorldMidPoint.x,
                                            Y = coordinate.y - WorldMidPoint.y,
                                            MapId = (int) coordinate.KingdomType};
        }
    }
}
