/*
 * StrangeIoC signal passing one BuildingToken, not a full BuildingVO, to listeners.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class SetSelectedBuildingSignal : Signal<BuildingToken>
    {
    }
}
