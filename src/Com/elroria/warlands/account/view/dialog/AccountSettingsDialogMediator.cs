/*
 * OnOpen attaches three view events and five signal listeners, then draws both parts once from the
 * current state; OnClose detaches the same eight, so nothing calls into a closed view.
 * UpdateAccount and UpdateFacebook serve both as that first draw and as signal listeners, so the
 * view is always redrawn from the stored prefs and the Facebook state, never from a signal's
 * payload. AccountChangeFailureSignal's status code is turned into a warning type by
 * ToLocaErrorType, while FacebookAccountSwitchFailureSignal already carries that type and goes
 * straight to the view.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.enums;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.facebook;
using com.elroria.warlands.facebook.account;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;

namespace com.elroria.warlands.account.view.dialog
{
    /// <summary>
    /// Wires the account settings dialog: saving the account sends the login change request
    /// (AccountLoginChangeResponseCommand stores the reply and dispatches the changed or failure
    /// signal), switching opens the account switch dialog. The Facebook part shows whether the
    /// Facebook sign-in is connected, follows its logins and logouts, and its button logs in or out
    /// (a failed login shows its warning).
    /// </summary>
    public class AccountSettingsDialogMediator : ADialogMediator<AccountSettingsDialogView>
    {
        [Inject]
        public IAccountPrefsProvider AccountPrefsProvider { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public AccountLoginChangedSignal AccountLoginChangedSignal { private get; set; }

        [Inject]
        public AccountChangeFailureSignal AccountChangeFailureSignal { private get; set; }

        [Inject]
        public FacebookAccountSwitchFailureSignal FacebookAccountSwitchFailureSignal { private get; set; }

        [Inject]
        public FacebookWrapper FacebookWrapper { private get; set; }

        [Inject]
        public SocialModel SocialModel { private get; set; }

        [Inject]
        public FacebookLoginSignal FacebookLoginSignal { private get; set; }

        [Inject]
        public FacebookLogoutSignal FacebookLogoutSignal { private get; set; }

        [Inject]
        public FacebookLoggedInSignal FacebookLoggedInSignal { private get; set; }

        [Inject]
        public FacebookLoggedOutSignal FacebookLoggedOutSignal { private get; set; }

        protected override void OnOpen()
        {
            View.SaveAccountClicked += OnSaveAccount;
            View.SwitchAccountClicked += OnSwitchAccount;
            View.FacebookClicked += OnFacebook;
            AccountLoginChangedSignal.AddListener(UpdateAccount);
            AccountChangeFailureSignal.AddListener(OnAccountChangeFailure);
            // The method group makes a new delegate on each use, but it compares equal to this one
            // while View is the same object, which is what lets OnClose remove it.
            FacebookAccountSwitchFailureSignal.AddListener(View.SetWarning);
            FacebookLoggedInSignal.AddListener(UpdateFacebook);
            FacebookLoggedOutSignal.AddListener(UpdateFacebook);
            // Runs after the listeners are attached; SetAccount also hides any warning left over
            // from an earlier opening.
            UpdateAccount();
            UpdateFacebook();
        }

        protected override void OnClose()
        {
            View.SaveAccountClicked -= OnSaveAccount;
            View.SwitchAccountClicked -= OnSwitchAccount;
            View.FacebookClicked -= OnFacebook;
            AccountLoginChangedSignal.RemoveListener(UpdateAccount);
            AccountChangeFailureSignal.RemoveListener(OnAccountChangeFailure);
            FacebookAccountSwitchFailureSignal.RemoveListener(View.SetWarning);
            FacebookLoggedInSignal.RemoveListener(UpdateFacebook);
            FacebookLoggedOutSignal.RemoveListener(UpdateFacebook);
        }

        private void UpdateFacebook()
        {
            // Name and picture are passed from SocialModel whatever the login state.
            View.FacebookAccount.SetFacebookInformation(FacebookWrapper.IsLoggedIn, SocialModel.Name, SocialModel.ProfilePicture);
        }

        private void OnFacebook()
        {
            // Chooses by the state at the moment of the click; the view changes only when
            // FacebookLoggedInSignal or FacebookLoggedOutSignal later calls UpdateFacebook.
            if (FacebookWrapper.IsLoggedIn)
            {
                FacebookLogoutSignal.Dispatch();
            }
            else
            {
                FacebookLoginSignal.Dispatch();
            }
        }

        private void UpdateAccount()
        {
            // Also runs as the AccountLoginChangedSignal listener: after a change, the stored
            // prefs decide whether the email or the save form is shown, not what was typed.
            View.SetAccount(AccountPrefsProvider.HaveSavedAccount, AccountPrefsProvider.GetZoneString(PreferenceKey.AccountEmail));
        }

        private void OnSaveAccount()
        {
            // The form values are sent as typed; the mediator learns the result only through the
            // changed and failure signals.
            var request = new RequestPlayerLoginChangeNetwork
            {
                NewEmail = View.Email,
                NewPassword = View.Password
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PlayerLoginChange, request,
                new LockConditionVO(GameLockBehaviourType.Lock));
        }

        private void OnSwitchAccount()
        {
            // A new, empty AccountSwitchDialogVO is made on each click and opened in front; this
            // dialog is not closed.
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.SwitchAccountDialog, "Default"), new AccountSwitchDialogVO()),
                DialogPriority.ForceForeground);
        }

        private void OnAccountChangeFailure(DataStatusCodeNetwork.DataStatusCodeType status)
        {
            View.SetWarning(ToLocaErrorType(status));
        }

        private static AccountChangeErrorLocaType ToLocaErrorType(DataStatusCodeNetwork.DataStatusCodeType status)
        {
            // Two server codes map to each of the email and password warnings, so INVALID_MAIL and
            // INVALID_EMAIL_ADRESS both give InvalidEmail; any other status gives GenericError.
            // The view uses the resulting value as the index of its localized warning text.
            switch (status)
            {
                case DataStatusCodeNetwork.DataStatusCodeType.EMAIL_ALREADY_IN_USE:
                    return AccountChangeErrorLocaType.ExistingAccount;
                case DataStatusCodeNetwork.DataStatusCodeType.INVALID_EMAIL_ADRESS:
                case DataStatusCodeNetwork.DataStatusCodeType.INVALID_MAIL:
                    return AccountChangeErrorLocaType.InvalidEmail;
                case DataStatusCodeNetwork.DataStatusCodeType.INVALID_PASSWORD:
                case DataStatusCodeNetwork.DataStatusCodeType.INVALID_PASSWORD_STRUCTURE:
                    return AccountChangeErrorLocaType.InvalidPassword;
            }
            return AccountChangeErrorLocaType.GenericError;
        }
    }
}
