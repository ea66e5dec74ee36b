using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.cameras.signal
{
    /// <summary>
    /// Dispatched with no payload whenever the camera moved.
    /// </summary>
    public class CameraMovedSignal : Signal
    {
    }
}
