/*
 * StrangeIoC signal without payload; dispatch alone triggers its listeners.
 */
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.camera
{
    public class ForceUpdateMaxCameraZoomInSignal : Signal
    {
    }
}
