/*
 * A Strange IoC signal type with no payload, dispatched without arguments.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class ReturnGOsToPoolSignal : strange.extensions.signal.impl.Signal
    {
    }
}
