/*
 * StrangeIoC signal passing a BuildingInteractionVO to every listener on dispatch.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.building
{
    public class BuildingTabbedSignal : Signal<BuildingInteractionVO>
    {
    }
}
