/*
 * A signal that dispatches a grid coordinate, a WorldmapGameobjectCallback and a bool together.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    using utils.helpers;
    
    public class GetGOsInCoordinateSignal : strange.extensions.signal.impl.Signal<IntVector2, WorldmapGameobjectCallback, bool>
    {
    }
}
