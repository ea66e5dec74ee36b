/*
 * A Strange IoC signal type carrying one IntVector2 tile coordinate.
 */
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class SelectWorldMapTileSignal : strange.extensions.signal.impl.Signal<IntVector2>
    {
    }
}
