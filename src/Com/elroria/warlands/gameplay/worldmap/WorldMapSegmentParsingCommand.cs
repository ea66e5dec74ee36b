using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Turns a loaded segment's raw tile bytes into a terrain segment in the terrain model, sized
    /// by the model's segment size and bit widths, then tells listeners the data is parsed.
    /// </summary>
    public class WorldMapSegmentParsingCommand : Command
    {
        [Inject]
        public Vector2 SegmentIndex { get; set; }

        [Inject]
        public byte[] RawData { get; set; }

        [Inject]
        public TerrainDataModel TerrainDataModel { get; set; }

        [Inject]
        public WorldmapDataParsedSignal WorldmapDataParsedSignal { get; set; }

        public override void Execute()
        {
            TerrainSegmentVO segment = new TerrainSegmentVO(RawData, TerrainDataModel.SegmentSize.x, TerrainDataModel.SegmentSize.y,
                TerrainDataModel.BitsPerType, TerrainDataModel.BitsPerVariant);
            TerrainDataModel.AddSegment((int)SegmentIndex.x, (int)SegmentIndex.y, segment);
            WorldmapDataParsedSignal.Dispatch();
        }
    }
}
