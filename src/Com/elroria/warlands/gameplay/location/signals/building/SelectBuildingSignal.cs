/*
 * StrangeIoC signal that hands one BuildingVO to its listeners.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class SelectBuildingSignal : Signal<BuildingVO>
    {
    }
}
