using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.outposts;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    
    
    /// <summary>
    /// Holds the prefabs loaded for the kingdom in LoadedKingdomType.
    /// </summary>
    public class WorldMapAssetModel
    {
        /// <summary>
        /// Prevents to load one kingdom's assets a second time, if the client loads two times the same kingdom type.
        /// </summary>
        public KingdomType LoadedKingdomType { get; set; }
        
        public GameObject CastlePrefab{ get; set; }
        public Dictionary<OutpostType, GameObject> OutpostPrefabs { get; set; }
        public Dictionary<int, GameObject> NpcPrefabs { get; set; }
}
}
