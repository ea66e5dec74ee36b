/*
 * A Strange IoC signal type dispatched to its listeners with no arguments.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class ForceUpdateRingMenuButtonsSignal : strange.extensions.signal.impl.Signal
    {
        
    }
}
