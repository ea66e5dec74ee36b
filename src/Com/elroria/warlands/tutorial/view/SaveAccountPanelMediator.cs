using com.elroria.warlands.account.controller;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial.view
{
    /// <summary>
    /// A tap on the hint counts it as used, so CheckSaveAccountHintCommand does not show it again,
    /// closes it and opens the account settings, where the account is saved.
    /// </summary>
    public class SaveAccountPanelMediator : APanelMediator<SaveAccountPanelView>
    {
        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        protected override void OnOpen()
        {
            View.HintClicked += OnHintClicked;
        }

        protected override void OnClose()
        {
            View.HintClicked -= OnHintClicked;
        }

        private void OnHintClicked()
        {
            AccountPrefsController.SaveZoneBool(PreferenceKey.AccountHintInteractedBool, true);
            RequestClose();
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AccountSettingsDialog, "Default")), DialogPriority.ForceForeground);
        }
    }
}
