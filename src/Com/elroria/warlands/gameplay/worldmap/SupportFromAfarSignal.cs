/*
 * A signal type that dispatches an int together with an IntVector2 grid position.
 */
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class SupportFromAfarSignal : strange.extensions.signal.impl.Signal<int, IntVector2>
    {
    }
}
