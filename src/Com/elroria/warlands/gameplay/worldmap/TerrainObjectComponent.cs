using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// A decoration placed on one world map tile: the tile it stands on and the pool it goes back
    /// to (terrain type and variant).
    /// </summary>
    public class TerrainObjectComponent : MonoBehaviour
    {
        public IntVector2 Coordinates { get; set; }

        public TerrainType TerrainType { get; set; }

        public int Variant { get; set; }

        public GameObject GO
        {
            get { return gameObject; }
        }

        public Transform ObjectTransform
        {
            get { return transform; }
        }
    }
}
