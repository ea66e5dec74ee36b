using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Dispatched with no payload by AccountLoginResponseCommand after a successful login.
    /// </summary>
    public class LoginSuccessfulSignal : Signal
    {
    }
}
