using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.kingdoms.controller.signals.sendDialog
{
    /// <summary>
    /// Dispatched with no payload when the progress tracking of kingdom transfers was updated.
    /// </summary>
    public class KingdomTransferProgressTrackingUpdatedSignal : Signal
    {
    }
}
