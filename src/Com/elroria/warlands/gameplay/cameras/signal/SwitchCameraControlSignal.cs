using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.cameras.signal
{
    /// <summary>
    /// Carries whether the player may control the camera; building drag input turns it off and on.
    /// </summary>
    public class SwitchCameraControlSignal : Signal<bool>
    {
    }
}
