/*
 * A Strange IoC signal type whose only payload is an IntVector2 coordinate.
 */
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class PutPlainTerrainComponentOnCoordinateSignal : strange.extensions.signal.impl.Signal<IntVector2>
    {
    }
}
