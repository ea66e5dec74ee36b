/*
 * A Strange IoC signal type dispatched with one IntVector2 tile position.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    using utils.helpers;

    public class TileSelectedSignal : strange.extensions.signal.impl.Signal<IntVector2>
    {
    }
}
