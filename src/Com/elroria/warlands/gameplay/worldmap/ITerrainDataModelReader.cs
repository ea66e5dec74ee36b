/*
 * Read access to world map terrain. It takes a world definition in Initialize and checks and
 * clears segments by segment coordinates. Per tile, it reads the terrain type, item ID, variant
 * and definition. It also exposes world and segment dimensions, bit widths, seed and compression,
 * resolves tile names and validates positions.
 */
using Gen.Com.Elroria.Warlands.Worldmap.Util;

using com.elroria.warlands.utils.helpers;



namespace com.elroria.warlands.gameplay.worldmap

{
    public interface ITerrainDataModelReader

    {

        void Initialize(IWorldmapDefinition worldDefinition);


        bool ContainsSegment(int segmentX, int segmentY);

        void ClearSegment(int segmentX, int segmentY);


        TerrainType GetTerrainType(int x, int y);

        TerrainType GetTerrainType(IntVector2 position);


        int GetTerrainTypeItemID(int x, int y);


        int GetTerrainVariant(int x, int y);


        WorldMapTerrainDefinition GetTerrainDefinition(int x, int y);


        /// <summary>
        /// Conversion runs both ways between Coordinate and DataHexPointNetwork, but the IntVector2
        /// form converts only from server to game.
        /// </summary>
        IntVector2 ConvertToGamePosition(IntVector2 serverPosition);


        Coordinate ConvertToGameCoordinate(DataHexPointNetwork serverPosition);


        DataHexPointNetwork ConvertToServerPosition(Coordinate coordinate);


        IntVector2 WorldMidPoint { get; }

        IntVector2 WorldSize { get; }


        IntVector2 SegmentSize { get; }


        int BitsPerType { get; }


        int BitsPerVariant { get; }


        int Seed { get; }


        bool IsCompressed { get; }


        string GetTileName(int tileId);


        bool CoordinateIsValid(IntVector2 position);
    }

}
