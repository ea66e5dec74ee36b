using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.treasures
{
    /// <summary>
    /// Read access to the treasures on the world map, by kingdom and id.
    /// </summary>
    public interface ITreasureModelReader : IWorldmapModelReader<TreasureVO>
    {
    }
}
