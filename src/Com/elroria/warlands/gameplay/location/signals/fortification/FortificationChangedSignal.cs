/*
 * StrangeIoC signal passing one BuildingToken to each listener on dispatch.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.fortification
{
    public class FortificationChangedSignal : Signal<BuildingToken>
    {
    }
}
