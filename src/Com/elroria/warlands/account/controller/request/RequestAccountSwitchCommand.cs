/*
 * The command stays alive across two asynchronous waits: the optional confirmation dialog and the
 * login on its own ParallelConnectionHandler. Release ends it in OnCancel and in Finish. Control
 * goes from Execute to OnConfirm, or straight to CheckCredentials, then to OnConnected once the
 * connection stands, then to OnMessage for the login reply or to OnConnectionLost. Finish is the
 * shared end of both connection outcomes: it sets done, closes an open connection and releases the
 * command, and the success branch dispatches the restart only after that.
 */
using System.Collections;
using System.Collections.Generic;
using Com.Quabeto.Core.Protocol.Player;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.account.view.dialog.vos;
using com.elroria.warlands.account.vos;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.facebook.account.command;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Protocol;
using strange.extensions.command.impl;

namespace com.elroria.warlands.account.controller.request
{
    /// <summary>
    /// Switches to the account typed in the account switch dialog. An unsaved current account is
    /// lost by a switch, so the player confirms first unless the dialog says to skip that. The
    /// credentials are checked with a login on a second connection to the chosen server; only an
    /// accepted login stores them for that server's zone, selects the server and restarts the app,
    /// which then logs in with them. A refused login reports its error code to the dialog.
    /// </summary>
    public class RequestAccountSwitchCommand : Command
    {
        /// <summary>
        /// OnMessage treats this error code as an accepted login; any other code goes to the
        /// failure signal unchanged.
        /// </summary>
        private const int LoginOk = 10005;

        [Inject]
        public AccountSwitchVO AccountSwitchVO { get; set; }

        [Inject]
        public AccountPrefsController AccountPrefsController { get; set; }

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { get; set; }

        [Inject]
        public IDeviceInfoModel DeviceInfoModel { get; set; }

        [Inject]
        public ILocaleModel LocaleModel { get; set; }

        [Inject]
        public AccountSwitchFailureSignal AccountSwitchFailureSignal { get; set; }

        [Inject]
        public RestartAppSignal RestartAppSignal { get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { get; set; }

        [Inject]
        public CloseDialogSignal CloseDialogSignal { get; set; }

        private ParallelConnectionHandler connectionHandler;
        private ScreenIdentifier confirmScreenId;
        /// <summary>
        /// Set by Finish, so a connection lost after the reply was handled does not report a second
        /// failure, even if Finish's own Disconnect raises ConnectionLost.
        /// </summary>
        private bool done;

        public override void Execute()
        {
            // Needed first because Execute can return with only a dialog open; without it the
            // command would be released before OnConfirm or OnCancel could run.
            Retain();
            if (AccountSwitchVO.IgnoreConfirmation || AccountPrefsController.HaveSavedAccount)
            {
                CheckCredentials();
            }
            else
            {
                var confirmVO = new AccountSwitchConfirmationVO(OnConfirm, OnCancel)
                {
                    CurrentAccountName = AccountPrefsController.GetZoneString(PreferenceKey.AccountPlayerName),
                    OtherAccountEmail = AccountSwitchVO.Name
                };
                confirmScreenId = new ScreenIdentifier("SwitchAccountConfirmDialog", "Default");
                OpenDialogSignal.Dispatch(new OpenDialogVO(confirmScreenId, confirmVO), DialogPriority.ForceForeground);
            }
        }

        private void OnConfirm()
        {
            CloseDialogSignal.Dispatch(confirmScreenId);
            CheckCredentials();
        }

        private void OnCancel()
        {
            // Cancelling ends the command with no connection and no signal; this command does not
            // close the dialog here.
            Release();
        }

        private void CheckCredentials()
        {
            connectionHandler = new ParallelConnectionHandler(LogMessageType.Network, new HashSet<int> { (int)WLMobileCoreCommand.Login }, this);
            // The handlers are attached before Connect, so an event raised during connecting is
            // not missed.
            connectionHandler.ConnectionEstablished += OnConnected;
            connectionHandler.ConnectionLost += OnConnectionLost;
            connectionHandler.Message += OnMessage;
            connectionHandler.Connect(AccountSwitchVO.ServerInstanceVO);
        }

        private void OnConnected()
        {
            // The login is sent only once the connection reports itself established; AccountId is
            // the device's currently stored id, sent along with the typed name and password.
            connectionHandler.SendBinaryServerCommand((int)WLMobileCoreCommand.Login, new LoginRequestMsg
            {
                Language = LocaleModel.DeviceLanguageCode,
                Password = AccountSwitchVO.Password,
                NameOrMail = AccountSwitchVO.Name,
                DeviceId = (int)DeviceInfoModel.DeviceCategory,
                PlatformId = (int)DeviceInfoModel.PlatformId,
                AccountId = AccountPrefsController.AccountId,
                Reconnect = false
            });
        }

        private void OnMessage(BinaryServerCommand message)
        {
            var response = new LoginResponseMsg();
            response.ToObject(message.Payload);
            if (response.ErrorCode == LoginOk)
            {
                int zoneId = AccountSwitchVO.ServerInstanceVO.ZoneId;
                // The login result names the player, as the registration result does.
                var loginResult = JSON.JsonDecode(response.LoginResult ?? string.Empty) as Hashtable;
                // A missing result, one that is not a Hashtable, or a PID that is not an int gives
                // player id 0; if PID decodes to the int 42, the id is 42.
                int playerId = loginResult != null && loginResult["PID"] is int ? (int)loginResult["PID"] : 0;
                AccountPrefsController.SaveAccountPrefs(new AccountVO(playerId, string.Empty, AccountSwitchVO.Password, AccountSwitchVO.Name, LocaleModel.DeviceLanguageCode), zoneId);
                GameServerNetworkConfigModel.SelectedInstanceVO = AccountSwitchVO.ServerInstanceVO;
                // The switched-to account has an email, so it counts as saved.
                AccountPrefsController.SaveZoneInt(PreferenceKey.AccountSavedBool, 1);
                // Finish runs before the dispatch, so the command is already done and disconnected
                // when the restart begins.
                Finish();
                RestartAppSignal.Dispatch();
            }
            else
            {
                Finish();
                AccountSwitchFailureSignal.Dispatch((uint)response.ErrorCode);
            }
        }

        private void OnConnectionLost()
        {
            if (!done)
            {
                Finish();
                // A connection lost before any reply is reported with code 0, apart from the
                // server's error codes.
                AccountSwitchFailureSignal.Dispatch(0u);
            }
        }

        private void Finish()
        {
            done = true;
            // Only an open connection is closed, because Finish can run from OnConnectionLost,
            // when the connection may already be down.
            if (connectionHandler.IsConnected)
                connectionHandler.Disconnect();
            Release();
        }
    }
}
