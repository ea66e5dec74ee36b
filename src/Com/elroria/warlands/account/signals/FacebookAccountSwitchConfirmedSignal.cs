using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Dispatched with no payload by FacebookLoginCommand when the switch to the account mapped to the
    /// Facebook id is confirmed.
    /// </summary>
    public class FacebookAccountSwitchConfirmedSignal : Signal
    {
    }
}
