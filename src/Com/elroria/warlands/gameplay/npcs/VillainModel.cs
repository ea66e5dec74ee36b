using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.npcs
{
    /// <summary>
    /// World map store of the Villain NPCs, by kingdom and id.
    /// </summary>
    public class VillainModel : AWorldmapModel<NpcVO>, INPCModel, IVillainModelReader
    {
    }
}
