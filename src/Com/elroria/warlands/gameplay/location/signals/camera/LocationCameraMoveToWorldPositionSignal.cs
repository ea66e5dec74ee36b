/*
 * StrangeIoC signal carrying a Unity Vector3 world position to its listeners.
 */
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.signals.camera
{
    public class LocationCameraMoveToWorldPositionSignal : Signal<Vector3>
    {
    }
}
