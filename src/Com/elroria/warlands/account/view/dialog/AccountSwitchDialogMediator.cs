/*
 * Connects the account switch dialog view to the game's models and signals. On each properties
 * update it fills the server dropdown, with test servers listed before regular ones, and switches
 * to the forced reset layout if asked. A switch click becomes an AccountSwitchVO sent on
 * RequestAccountSwitchSignal, and failures come back through AccountSwitchFailureSignal as error
 * codes shown as warnings. Erasing the account clears all preferences, asks for an app restart and
 * closes the dialog.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.enums;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.account.view.dialog
{
    public class AccountSwitchDialogMediator : ADialogMediator<AccountSwitchDialogView, AccountSwitchDialogVO>
    {
        [Inject]
        public IPreferenceModel PreferenceModel { private get; set; }

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { private get; set; }

        [Inject]
        public IAccountPrefsProvider AccountPrefsProvider { private get; set; }

        [Inject]
        public RequestAccountSwitchSignal RequestAccountSwitchSignal { private get; set; }

        [Inject]
		public AccountSwitchFailureSignal AccountSwitchFailureSignal { private get; set; }

        [Inject]
        public RequestUserAppRestartSignal RequestUserAppRestartSignal { private get; set; }

        protected override void OnOpen()
        {
            AccountSwitchFailureSignal.AddListener(OnAccountSwitchFail);
            View.SwitchClickedSignal += OnAccountSwitch;
            View.EraseAccountClicked += OnEraseAccountClicked;
        }

        protected override void OnDialogPropertiesUpdate()
        {
            // view initialization
            System.Collections.Generic.List<ServerInstanceVO> gameServers = new System.Collections.Generic.List<ServerInstanceVO>();
            // Test servers are added first, so dropdown indexes start with them and the regular
            // servers follow.
            gameServers.AddRange(GameServerNetworkConfigModel.NetworkConfigurationVO.ServerInstancesTest);
            gameServers.AddRange(GameServerNetworkConfigModel.NetworkConfigurationVO.ServerInstances);
            View.SetServers(gameServers, GameServerNetworkConfigModel.SelectedInstanceVO);
            if (CurrentProperties.ShowResetAccount)
            {
                View.SetDialogToForcedSwitch();
            }
        }

        protected override void OnClose()
        {
            View.SwitchClickedSignal -= OnAccountSwitch;
            AccountSwitchFailureSignal.RemoveListener(OnAccountSwitchFail);
        }

        private void OnAccountSwitchFail(uint errorCode)
        {
            View.SetWarning(errorCode);
        }

        public void OnAccountSwitch()
        {
            // A request for the same server and the email already stored for this zone is refused
            // locally with an AlreadyLoggedIn warning, and nothing is dispatched.
            if (View.CurrentSelectedServer == GameServerNetworkConfigModel.SelectedInstanceVO && View.Email == AccountPrefsProvider.GetZoneString(PreferenceKey.AccountEmail))
            {
                View.SetWarning(AccountSwitchErrorLocaType.AlreadyLoggedIn);
                return;
            }

            AccountSwitchVO vo = new AccountSwitchVO();
            vo.ServerInstanceVO = View.CurrentSelectedServer;
            vo.Name = View.Email;
            vo.Password = View.Password;
            // The confirmation flag comes from the dialog's open properties, not from the view.
            vo.IgnoreConfirmation = CurrentProperties.IgnoreConfirmation;
            RequestAccountSwitchSignal.Dispatch(vo);
        }

        public void OnEraseAccountClicked()
        {
            // Preferences are deleted before the restart is requested, so the restarted app starts
            // without the stored account data.
            PreferenceModel.DeleteAll();
            RequestUserAppRestartSignal.Dispatch();
            RequestClose();
        }
    }
}
