/*
 * Builds a world definition from raw bytes, accepts segment load requests, and exposes an
 * ActiveRequest value.
 */
namespace com.elroria.warlands.gameplay.worldmap

{
    public interface IWorldMapDataService

    {

        IWorldmapDefinition LoadBinaryDefinition(byte[] bytes);

        int ActiveRequest { get; }

        void RequestSegmentLoad(WorldMapSegmentRequest request);


    }

}
