/*
 * A Strange IoC signal type dispatched without any payload arguments.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class NamePlateRegisteredSignal : strange.extensions.signal.impl.Signal
    {
        
    }
}
