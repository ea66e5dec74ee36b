/*
 * A Strange IoC signal type that carries a single int payload when dispatched.
 */
namespace com.elroria.warlands.gameplay.worldmap
{
    public class CancelAttackFromAfarSignal : strange.extensions.signal.impl.Signal<int>
    {
    }
}
