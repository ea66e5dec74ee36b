/*
 * A signal type dispatching a Vector2 of segment indexes together with that segment's raw bytes.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldMapRawDataLoadedSignal : strange.extensions.signal.impl.Signal<Vector2, byte[]>
    {
        
    }
}
