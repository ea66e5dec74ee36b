/*
 * A Strange IoC signal type dispatched with one IntVector2 tile coordinate.
 */
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class PutCorrectTerrainComponentOnCoordinateSignal : strange.extensions.signal.impl.Signal<IntVector2>
    {
    }
}
