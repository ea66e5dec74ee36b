/*
 * StrangeIoC signal that passes one BuildingToken to each listener when dispatched.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class BuildingChangedSignal : Signal<BuildingToken>
    {
    }
}
