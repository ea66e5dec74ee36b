/*
 * A Strange IoC signal type dispatching a single WorldMapObjectIdentifier.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class SelectionSignal : strange.extensions.signal.impl.Signal<WorldMapObjectIdentifier>
    {
    }
}
