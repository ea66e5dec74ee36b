using com.elroria.warlands.account.view.dialog.vos;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.account.view.dialog
{
    /// <summary>
    /// Shows the two accounts of a switch and hands the player's answer to the callbacks of the
    /// properties. The confirm callback closes the dialog itself (it continues the switch); cancel
    /// closes it here.
    /// </summary>
    public class AccountSwitchConfirmationDialogMediator : ADialogMediator<AccountSwitchConfirmationDialogView, AccountSwitchConfirmationVO>
    {
        protected override void OnOpen()
        {
            View.ConfirmClicked += OnConfirm;
            View.CancelClicked += OnCancel;
        }

        protected override void OnClose()
        {
            View.ConfirmClicked -= OnConfirm;
            View.CancelClicked -= OnCancel;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            View.SetNames(CurrentProperties);
        }

        private void OnConfirm()
        {
            if (CurrentProperties.Confirm != null)
                CurrentProperties.Confirm();
        }

        private void OnCancel()
        {
            if (CurrentProperties.Cancel != null)
                CurrentProperties.Cancel();
            RequestClose();
        }
    }
}
