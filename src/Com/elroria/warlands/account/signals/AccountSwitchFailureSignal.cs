using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Carries the error code of a failed account switch; AccountSwitchDialogMediator shows it.
    /// </summary>
    public class AccountSwitchFailureSignal : Signal<uint>
    {
    }
}
