/*
 * A Strange IoC signal type dispatched with no arguments at all.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class ToggleFogOfWarSignal : strange.extensions.signal.impl.Signal
    {
    }
}
