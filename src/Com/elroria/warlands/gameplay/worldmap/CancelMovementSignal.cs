/*
 * A Strange IoC signal type whose dispatch carries one int argument.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class CancelMovementSignal : strange.extensions.signal.impl.Signal<int>
    {
    }
}
