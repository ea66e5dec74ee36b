using com.elroria.warlands.account.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.account.signals
{
    /// <summary>
    /// Carries the reason why switching to the account mapped to the Facebook id failed.
    /// </summary>
    public class FacebookAccountSwitchFailureSignal : Signal<AccountChangeErrorLocaType>
    {
    }
}
