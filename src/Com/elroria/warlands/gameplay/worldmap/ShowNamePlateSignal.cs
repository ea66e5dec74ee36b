/*
 * A Strange IoC signal type that listeners receive without any arguments.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class ShowNamePlateSignal : strange.extensions.signal.impl.Signal
    {
        
    }
}
