/*
 * A Strange IoC signal type that carries one IntVector2 grid position as its payload.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    using utils.helpers;

    public class MoveWorldMapCameraToPositionSignal : strange.extensions.signal.impl.Signal<IntVector2>
    {
    }
}
