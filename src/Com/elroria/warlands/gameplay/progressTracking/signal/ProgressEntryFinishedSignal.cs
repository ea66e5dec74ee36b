using com.elroria.warlands.gameplay.progressTracking.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.progressTracking.signal
{
    /// <summary>
    /// Carries a tracked process whose remaining time has run out.
    /// </summary>
    public class ProgressEntryFinishedSignal : Signal<ProgressTrackingVO>
    {
    }
}
