using com.elroria.warlands.gameplay.cameras.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.cameras.signal
{
    /// <summary>
    /// Carries the zoom state the camera should change to; tutorial commands dispatch it.
    /// </summary>
    public class ChangeCameraZoomSignal : Signal<CameraZoomState>
    {
    }
}
