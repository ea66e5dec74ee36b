/*
 * StrangeIoC signal carrying an int and a bool to its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class SetBuildingVisibilitySignal : Signal<int, bool>
    {
    }
}
