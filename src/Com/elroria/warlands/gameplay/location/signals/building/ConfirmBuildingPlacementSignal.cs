/*
 * StrangeIoC signal carrying one bool flag to its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class ConfirmBuildingPlacementSignal : Signal<bool>
    {
    }
}
