using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Dispatched with no payload by AccountLoginResponseCommand after login, to start the payment module.
    /// </summary>
    public class InitializePaymentCoreModuleSignal : Signal
    {
    }
}
