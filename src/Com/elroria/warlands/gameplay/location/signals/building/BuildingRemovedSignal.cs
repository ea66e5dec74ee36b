/*
 * StrangeIoC signal whose dispatch hands one BuildingVO to each listener.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class BuildingRemovedSignal : Signal<BuildingVO>
    {
    }
}
