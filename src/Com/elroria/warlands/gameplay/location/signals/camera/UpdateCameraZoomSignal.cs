/*
 * StrangeIoC signal carrying a single float value to its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.camera
{
    public class UpdateCameraZoomSignal : Signal<float>
    {
    }
}
