using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Dispatched with no payload by RegisterAccountResponseCommand after the account was registered.
    /// </summary>
    public class RegisterAccountSuccessfulSignal : Signal
    {
    }
}
