/*
 * A Strange IoC signal type carrying one IntVector2 position as payload.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    using utils.helpers;

    public class WorldMapChunkObjectSmallViewNetworkRequestSignal : strange.extensions.signal.impl.Signal<IntVector2>
    {
    }
}
