/*
 * StrangeIoC signal carrying a progress-tracking reader; the build menu dispatches it with the
 * current construction tracker.
 */
using com.elroria.warlands.gameplay.progressTracking.vos;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.location.signals.ui
{
    public class OpenConstructionSkipConfirmationDialogSignal : Signal<IProgressTrackingVOReader>
    {
    }
}
