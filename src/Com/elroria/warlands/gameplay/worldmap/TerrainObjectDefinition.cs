using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// The decoration prefabs of one terrain type, one per variant (the terrain data's variant,
    /// counted from 1, picks one; variants past the list wrap around).
    /// </summary>
    [Serializable]
    public class TerrainObjectDefinition
    {
        [SerializeField]
        private TerrainType terrainType;

        [SerializeField]
        private List<TerrainObjectComponent> variants = new List<TerrainObjectComponent>();

        public TerrainType TerrainType
        {
            get { return terrainType; }
            set { terrainType = value; }
        }

        public List<TerrainObjectComponent> Variants
        {
            get { return variants; }
        }
    }
}
