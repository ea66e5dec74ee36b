using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// <summary>
    /// Dispatched with no payload when a donation to the alliance succeeded.
    /// </summary>
    public class DonateToAllianceSucceededSignal : Signal
    {
    }
}
