/*
 * A Strange IoC signal type that passes one MovementVO to its listeners.
 */
using com.elroria.warlands.gameplay.heroes;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class UpdateMovementStepSignal : strange.extensions.signal.impl.Signal<MovementVO>
    {
    }
}
