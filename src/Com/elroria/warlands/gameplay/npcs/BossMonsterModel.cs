using com.elroria.warlands.gameplay.worldmap;

namespace com.elroria.warlands.gameplay.npcs
{
    /// <summary>
    /// World map store of the BossMonster NPCs, by kingdom and id.
    /// </summary>
    public class BossMonsterModel : AWorldmapModel<NpcVO>, INPCModel
    {
    }
}
