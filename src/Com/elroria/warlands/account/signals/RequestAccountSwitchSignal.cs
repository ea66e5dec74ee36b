using com.elroria.warlands.account;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Carries the account switch data from AccountSwitchDialogMediator to RequestAccountSwitchCommand.
    /// </summary>
    public class RequestAccountSwitchSignal : Signal<AccountSwitchVO>
    {
    }
}
