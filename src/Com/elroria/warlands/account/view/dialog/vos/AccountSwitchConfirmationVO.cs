/*
 * Passes the two accounts' names and emails to the confirmation dialog, along with the callbacks
 * to run on confirm and on cancel. The emails can only be set through their properties after
 * construction.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.account.view.dialog.vos
{
    public class AccountSwitchConfirmationVO : IScreenPropertiesVO
    {
        public delegate void AccountSwitchConfirm();

        public delegate void AccountSwitchCancel();

        public AccountSwitchConfirmationVO(string currentAccountName, string otherAccountName, AccountSwitchConfirm confirm, AccountSwitchCancel cancel)
        {
            Confirm = confirm;
            Cancel = cancel;
            CurrentAccountName = currentAccountName;
            OtherAccountName = otherAccountName;
        }

        /// <summary>
        /// Leaves all names and emails null, so the dialog hides those fields unless the properties
        /// are set afterwards.
        /// </summary>
        public AccountSwitchConfirmationVO(AccountSwitchConfirm confirm, AccountSwitchCancel cancel)
        {
            Confirm = confirm;
            Cancel = cancel;
        }

        public string CurrentAccountName { get; set; }
        public string OtherAccountName { get; set; }
        public string CurrentAccountEmail {get; set; }
        public string OtherAccountEmail { get; set; }
        public AccountSwitchConfirm Confirm { get; set; }
        public AccountSwitchCancel Cancel { get; set; }
    }
}
