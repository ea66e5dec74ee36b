/*
 * Empty MonoBehaviour that adds no fields, callbacks or behavior to its GameObject.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldmapFogComponent : MonoBehaviour
    {
    }
}
