/*
 * A Strange IoC signal type that dispatches one WorldMapObjectIdentifier to its listeners.
 */
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class DeselectionSignal : strange.extensions.signal.impl.Signal<WorldMapObjectIdentifier>
    {
    }
}
