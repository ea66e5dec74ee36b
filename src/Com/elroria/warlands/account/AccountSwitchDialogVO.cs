/*
 * Holds two flags that the account switch dialog reads when it opens: one turns on the forced
 * reset layout, and one is copied into each switch request.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.account
{
    public class AccountSwitchDialogVO : IScreenPropertiesVO
    {
        public bool IgnoreConfirmation { get; set; }
        public bool ShowResetAccount { get; set; }
    }
}
