using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.npcs
{
    /// <summary>
    /// Read access to the Villain NPCs of the world map, by kingdom and id.
    /// </summary>
    public interface IVillainModelReader : IWorldmapModelReader<NpcVO>
    {
    }
}
