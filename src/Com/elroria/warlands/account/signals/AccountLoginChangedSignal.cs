using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Dispatched with no payload by AccountLoginChangeResponseCommand once the login of the
    /// account has been changed.
    /// </summary>
    public class AccountLoginChangedSignal : Signal
    {
    }
}
