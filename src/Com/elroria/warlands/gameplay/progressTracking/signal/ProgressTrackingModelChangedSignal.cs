using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.progressTracking.signal
{
    /// <summary>
    /// Dispatched with no payload when the progress tracking model changed.
    /// </summary>
    public class ProgressTrackingModelChangedSignal : Signal
    {
    }
}
