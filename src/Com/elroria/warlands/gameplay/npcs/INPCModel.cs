/*
 * NPC model contract. It inherits the world-object reads of the generic reader and adds inserting
 * an NPC and removing one by kingdom and ID.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;

using com.elroria.warlands.gameplay.worldmap;



namespace com.elroria.warlands.gameplay.npcs

{

    internal interface INPCModel : IWorldmapModelReader<NpcVO>

    {

        void AddWorldObject(NpcVO npc);

        void RemoveWorldObject(KingdomType kingdomType, int id);

    }

}
