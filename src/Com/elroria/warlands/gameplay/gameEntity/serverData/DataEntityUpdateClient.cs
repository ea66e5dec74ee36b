/*
 * Plain data record for one entity update. It holds the entity's token and parent token, its
 * ownership flag, whether the update is full, and lists of inventory changes and of added and
 * removed buffs.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;

namespace com.elroria.warlands.gameplay.gameEntity.serverData
{
    public class DataEntityUpdateClient
    {
        public DataEntityUpdateClient() { }

        public GameEntityToken Token { get; set; }
        public GameEntityToken ParentToken { get; set; }

        public bool IsOwnEntity { get; set; }
        public bool IsFullEntityUpdate { get; set; }

        public List<DataDoubleInventoryEntryClient> InventoryChanges { get; set; }
        public List<DataBuffSynchronisationDataClient> AddedBuffs { get; set; }
        public List<DataBuffSynchronisationDataClient> RemovedBuffs { get; set; }
    }
}
