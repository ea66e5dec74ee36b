/*
 * StrangeIoC signal carrying one BuildingVO to its listeners on dispatch.
 */
using com.elroria.warlands.gameplay.location.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.camera
{
    public class LocationCameraMoveToBuildingSignal : Signal<BuildingVO>
    {
    }
}
