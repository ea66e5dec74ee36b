using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.alliance.signals
{
    /// <summary>
    /// Dispatched with no payload by AllianceDonateDialogMediator to send the donation.
    /// </summary>
    public class DonateToAllianceSignal : Signal
    {
    }
}
