using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.cameras.signal
{
    /// <summary>
    /// Dispatched with no payload when another camera becomes the active one; panels that follow world
    /// objects recompute their screen positions.
    /// </summary>
    public class ActiveCameraChangedSignal : Signal
    {
    }
}
