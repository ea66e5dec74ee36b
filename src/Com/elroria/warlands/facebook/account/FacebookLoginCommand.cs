/*
 * Drives Facebook login, then binds the game account to the Facebook user or switches to the
 * account already mapped to it. Execute subscribes to the flow's outcome signals, starts the
 * wrapper login and retains itself, so the command outlives Execute until a Release. A successful
 * login asks the game server for the mapping. No mapping leads to a set-mapping request and a
 * second get. An existing mapping is compared with the current player and zone. A mismatch prompts
 * the user to switch, which saves the mapped credentials and restarts the app, first querying the
 * mapping's own server over a parallel connection when its zone differs.
 */
using System.Collections.Generic;
using Com.Quabeto.Core.Protocol.Facebook;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.enums;
using com.elroria.warlands.account.vos;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.account.view.dialog.vos;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.facebook.account.command;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.preferences;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.tracking.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Core;
using Core.Net;
using Elroria.Core.Localization;
using Gen.Protocol;
using strange.extensions.command.impl;
using UnityEngine;
using com.elroria.warlands.network.messageHandling;



namespace com.elroria.warlands.facebook.account
{
    public class FacebookLoginCommand : Command
    {
        [Inject]
        public FacebookWrapper FacebookWrapper { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { get; set; }

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { get; set; }

        [Inject]
        public GetFacebookMappingRequestSignal GetFacebookMappingRequestSignal { get; set; }

        [Inject]
        public GetFacebookMappingViaCustomNetworkRequestSignal GetFacebookMappingViaCustomNetworkRequestSignal { get; set; }

        [Inject]
        public FacebookLoggedInSignal FacebookLoggedInSignal { set; get; }

        [Inject]
        public FacebookLoggedOutSignal FacebookLoggedOutSignal { set; get; }

        [Inject]
        public NoFacebookAccountMappingSignal NoFacebookAccountMappingSignal { get; set; }

        [Inject]
        public SetFacebookMappingRequestSignal SetFacebookMappingRequestSignal { get; set; }

        [Inject]
        public FacebookMappingExistsSignal FacebookMappingExistsSignal { get; set; }

        [Inject]
        public SetFacebookMappingResponseProcessedSignal SetFacebookMappingResponseProcessedSignal { get; set; }

        [Inject]
        public FacebookGetMappingErrorSignal FacebookGetMappingErrorSignal { get; set; }

        [Inject]
        public AccountPrefsController AccountPrefsController { get; set; }

        [Inject]
        public OpenDialogSignal OpenDialogSignal { get; set; }

        [Inject]
        public RestartAppSignal RestartAppSignal { get; set; }

        [Inject]
        public SocialModel SocialModel { get; set; }

        [Inject]
        public FacebookAccountSwitchFailureSignal FacebookAccountSwitchFailureSignal { get; set; }

        [Inject]
        public FacebookAccountSwitchConfirmedSignal FacebookAccountSwitchConfirmedSignal { get; set; }

        [Inject]
        public LevelLoadedSignal LevelLoadedSignal { get; set; }

        [Inject]
        public CheckFacebookRequestsSignal CheckFacebookRequestsSignal { get; set; }

        [Inject]
        public SavePrefsToServerSignal SavePrefsToServerSignal { get; set; }

        [Inject]
        public CloseDialogSignal CloseDialogSignal { get; set; }

        [Inject]
        public RequestUserAppRestartSignal RequestUserAppRestartSignal { get; set; }

        [Inject]
        public TrackFacebookConnectionSignal TrackFacebookConnectionSignal { get; set; }

        [Inject]
        public TrackFacebookUserDataSignal TrackFacebookUserDataSignal { get; set; }

        [Inject]
        public GenerateInviteCodeRequestSignal GenerateInviteCodeRequestSignal { get; set; }


        /// <summary>
        /// Connection to another zone's server, created only in GetMappingInOtherServer; Cleanup
        /// disconnects it if it is still connected.
        /// </summary>
        private ParallelConnectionHandler connectionHandler;
        /// <summary>
        /// Latest mapping response; SwitchAccount, GetMappingInOtherServer and SaveCachedMapping
        /// read zone, player id and credentials from it, so it must be set before any of them runs.
        /// </summary>
        private FacebookGetMappingResponseMsg fbMapping;
        /// <summary>
        /// Kept so the confirm handler can close exactly the dialog that OpenConfirmationDialog
        /// opened.
        /// </summary>
        private ScreenIdentifier confirmSwitchScreenId;
        /// <summary>
        /// Set once the stored account is replaced by the mapped one; it makes a successful Cleanup
        /// restart the app instead of finishing in place.
        /// </summary>
        private bool hasSwitchedAccounts;
        /// <summary>
        /// True after this command bound the Facebook id itself; the follow-up get then saves
        /// credentials and Facebook info and tracks user data.
        /// </summary>
        private bool mappingJustSet;
        /// <summary>
        /// Makes Cleanup run at most once, and lets OnServerDisconnected ignore a connection loss
        /// that arrives after teardown has begun.
        /// </summary>
        private bool isCleaningUp;


        /// <summary>
        /// The signals are shared injected instances, so every listener added here must be removed
        /// in UnregisterFromSignals; otherwise the released command would still react to later
        /// dispatches.
        /// </summary>
        private void RegisterToSignals()
        {
            FacebookLoggedInSignal.AddListener(OnFacebookLoginSuccesful);
            FacebookLoggedOutSignal.AddListener(OnFacebookLoginFailed);
            NoFacebookAccountMappingSignal.AddListener(OnNoFacebookMapping);
            FacebookMappingExistsSignal.AddListener(OnExistingFacebookMapping);
            SetFacebookMappingResponseProcessedSignal.AddListener(OnFacebookMappingSet);
            FacebookGetMappingErrorSignal.AddListener(OnFacebookGetMappingError);
        }


        private void UnregisterFromSignals()
        {
            FacebookLoggedInSignal.RemoveListener(OnFacebookLoginSuccesful);
            FacebookLoggedOutSignal.RemoveListener(OnFacebookLoginFailed);
            NoFacebookAccountMappingSignal.RemoveListener(OnNoFacebookMapping);
            FacebookMappingExistsSignal.RemoveListener(OnExistingFacebookMapping);
            SetFacebookMappingResponseProcessedSignal.RemoveListener(OnFacebookMappingSet);
            FacebookGetMappingErrorSignal.RemoveListener(OnFacebookGetMappingError);
        }



        /// <summary>
        /// Listeners are added before Login so a reply dispatched during Login still reaches them.
        /// Retain keeps the command alive until Release in Cleanup or OnLevelWasLoaded.
        /// </summary>
        public override void Execute()
        {
            RegisterToSignals();
            FacebookWrapper.Login();
            Retain();
        }


        /// <summary>
        /// Ends the flow. On error it only releases. On success without a switch it requests an
        /// invite code, checks Facebook requests and releases. After a switch it tracks the
        /// redirect, restarts the app and defers Release to OnLevelWasLoaded.
        /// </summary>
        private void Cleanup(bool error)
        {
            if (!isCleaningUp)
            {
                isCleaningUp = true;
                // Listeners go first, so replies that arrive during teardown are no longer
                // handled.
                UnregisterFromSignals();
                // The handler is null when no other zone was queried, and may already be
                // disconnected.
                if ((connectionHandler != null) && (connectionHandler.IsConnected))
                {
                    connectionHandler.Disconnect();
                }

                if (error)
                {
                    Release();
                }
                else
                {
                    if (hasSwitchedAccounts)
                    {
                        TrackFacebookConnectionSignal.Dispatch("REDIRECT_USER");
                        // Added before the restart is dispatched, so a level load raised during
                        // that dispatch is not missed.
                        LevelLoadedSignal.AddListener(OnLevelWasLoaded);
                        RestartAppSignal.Dispatch();
                    }
                    else
                    {
                        GenerateInviteCodeRequestSignal.Dispatch();
                        CheckFacebookRequestsSignal.Dispatch();
                        Release();
                    }
                }
            }
        }


        /// <summary>
        /// Runs once after the restart: it removes itself, binds the Facebook id in prefs if none
        /// is bound, asks the user to restart and only then releases the retained command.
        /// </summary>
        private void OnLevelWasLoaded(SceneEnum scene)
        {
            LevelLoadedSignal.RemoveListener(OnLevelWasLoaded);
            SaveFBInfoToRemotePrefs();
            RequestUserAppRestartSignal.Dispatch();
            Release();
        }

        /// <summary>
        /// A logout signal during the flow is treated as a failed or cancelled login.
        /// </summary>
        private void OnFacebookLoginFailed()
        {
            FacebookAccountSwitchFailureSignal.Dispatch(AccountChangeErrorLocaType.FBLoginErrorOrCancel);
            Cleanup(true);
        }


        /// <summary>
        /// The answer arrives through the exists, no-mapping or error signal handled below.
        /// </summary>
        private void OnFacebookLoginSuccesful()
        {
            GetFacebookMappingRequestSignal.Dispatch();
        }

        /// <summary>
        /// Reports a mapping error, logs out so no session is left over, and ends with error.
        /// </summary>
        private void OnFacebookGetMappingError(uint errorCode)
        {
            FacebookAccountSwitchFailureSignal.Dispatch(AccountChangeErrorLocaType.FBMappingError);
            FacebookWrapper.Logout();
            Cleanup(true);
        }


        /// <summary>
        /// Nothing is mapped yet, so bind this Facebook user to the current account; the result
        /// comes back in OnFacebookMappingSet.
        /// </summary>
        private void OnNoFacebookMapping()
        {
            SetFacebookMappingRequestSignal.Dispatch();
        }


        /// <summary>
        /// On success, the mapping is read again so that it passes through
        /// OnExistingFacebookMapping with mappingJustSet true. On failure, the flow logs out, ends
        /// with error and then shows the already-bound dialog.
        /// </summary>
        private void OnFacebookMappingSet(bool facebookBindingSuccesful, uint errorCode)
        {
            if (facebookBindingSuccesful)
            {
                mappingJustSet = true;
                GetFacebookMappingRequestSignal.Dispatch();
            }
            else
            {
                FacebookAccountSwitchFailureSignal.Dispatch(AccountChangeErrorLocaType.FBMappingError);
                FacebookWrapper.Logout();
                Cleanup(true);
                ShowFacebookBoundToAnotherAccountError();
            }
        }


        /// <summary>
        /// Finishes in place only when both player and zone match. Example: a mapping to player 42
        /// in zone 3 while playing player 42 on zone 3 finishes in place. Player 42 on zone 5, or
        /// any other player, opens the switch prompt.
        /// </summary>
        private void OnExistingFacebookMapping(FacebookGetMappingResponseMsg response)
        {
            fbMapping = response;
            GameEntityToken ownPlayerToken = GameEntityModelReader.OwnPlayer.GameEntityToken;

            // PlayerId is cast to long so it can be compared with the entity id.
            bool playerFound = ((long)response.PlayerId == ownPlayerToken.EntityId);
            bool zoneFound = (response.ZoneId == GameServerNetworkConfigModel.SelectedInstanceVO.ZoneId);


            if (playerFound && zoneFound)
            {
                // Only a binding made in this run saves credentials and Facebook info; an existing
                // match just finishes.
                if (mappingJustSet)
                {
                    SaveCachedMapping();
                    SaveFBInfoToRemotePrefs();
                    TrackFacebookUserDataSignal.Dispatch();
                }
                Cleanup(false);
            }
            else
            {
                OpenConfirmationDialog();
            }
        }

        /// <summary>
        /// Shows the current player name next to the Facebook profile name, with confirm and cancel
        /// callbacks, forced to the foreground.
        /// </summary>
        private void OpenConfirmationDialog()
        {
            TrackFacebookConnectionSignal.Dispatch("USER_PROMPT_1");
            AccountSwitchConfirmationVO confirmVO = new AccountSwitchConfirmationVO(GameEntityModelReader.OwnPlayer.PlayerData.Name, SocialModel.Name, OnAccountSwitchConfirm, OnAccountSwitchCancel);
            confirmSwitchScreenId = new ScreenIdentifier("SwitchAccountConfirmDialog", "Default");
            OpenDialogSignal.Dispatch(new OpenDialogVO(confirmSwitchScreenId, confirmVO), DialogPriority.ForceForeground);
        }
        /// <summary>
        /// If no account is saved locally, a second warning dialog must be confirmed before
        /// SwitchAccount runs.
        /// </summary>
        private void OnAccountSwitchConfirm()
        {
            CloseDialogSignal.Dispatch(confirmSwitchScreenId);
            if (AccountPrefsController.HaveSavedAccount)
            {
                SwitchAccount();
            }
            else
            {
                ShowAccountNotSavedConfirmationDialog();
            }
        }

        /// <summary>
        /// In the same zone, the mapped credentials are saved and Cleanup restarts the app. In a
        /// different zone, the mapping is first fetched from that zone's own server.
        /// </summary>
        private void SwitchAccount()
        {
            FacebookAccountSwitchConfirmedSignal.Dispatch();
            // The zone is checked again because a player mismatch alone also leads here.
            bool zoneFound = (fbMapping.ZoneId == GameServerNetworkConfigModel.SelectedInstanceVO.ZoneId);
            if (zoneFound)
            {
                hasSwitchedAccounts = true;
                SaveCachedMapping();
                Cleanup(false);
            }
            else
            {
                GetMappingInOtherServer();
            }
        }

        /// <summary>
        /// A zone without a known server instance fails the switch. Otherwise a separate connection
        /// is opened that forwards only command id 1022 and reports connect, loss and messages back
        /// to this command.
        /// </summary>
        private void GetMappingInOtherServer()
        {
            ServerInstanceVO instance = GameServerNetworkConfigModel.NetworkConfigurationVO.GetServerInstanceByZoneId((int)fbMapping.ZoneId);
            if (instance == null)
            {
                FacebookAccountSwitchFailureSignal.Dispatch(AccountChangeErrorLocaType.FBMappingServerNotFound);
                FacebookWrapper.Logout();
                Cleanup(true);
                return;
            }

            // The same id is used to send the request in the custom-network command and to filter
            // the reply.
            HashSet<int> hashSet = new HashSet<int> { 1022};
            // Only the type name of this owner is kept by the handler.
            connectionHandler = new ParallelConnectionHandler(LogMessageType.Social, hashSet, this);
            // Events are wired before Connect so that early callbacks are not lost.
            connectionHandler.ConnectionEstablished += OnServerConnected;
            connectionHandler.ConnectionLost += OnServerDisconnected;
            connectionHandler.Message += OnServerMessageReceived;
            connectionHandler.Connect(instance);
        }

        private void OnServerConnected()
        {
            // The request travels over this parallel connection, not the main game connection.
            GetFacebookMappingViaCustomNetworkRequestSignal.Dispatch(connectionHandler);
        }

        /// <summary>
        /// Messages with other ids never reach here, because the handler filters them; the id check
        /// repeats that filter.
        /// </summary>
        private void OnServerMessageReceived(BinaryServerCommand serverMessage)
        {
            if (serverMessage.CommandID == 1022)
            {
                var fbMappingResponse = new FacebookGetMappingResponseMsg();
                fbMappingResponse.ToObject(serverMessage.Payload);
                // Responses 10005 and 10051 are accepted as a usable mapping; any other code fails
                // the switch.
                if ((fbMappingResponse.ResponseCode == 10005u) || (fbMappingResponse.ResponseCode == 10051u))
                {
                    fbMapping = fbMappingResponse;
                    hasSwitchedAccounts = true;
                    SaveCachedMapping();
                    // Set before Cleanup, which restarts the app once hasSwitchedAccounts is true.
                    GameServerNetworkConfigModel.SelectedInstanceVO = connectionHandler.Server;
                    Cleanup(false);
                }
                else
                {
                    FacebookAccountSwitchFailureSignal.Dispatch(AccountChangeErrorLocaType.FBMappingError);
                    FacebookWrapper.Logout();
                    Cleanup(true);
                }
            }
        }

        /// <summary>
        /// A loss or connection failure before teardown fails the flow; after Cleanup has begun,
        /// the event is ignored so there is no second logout or failure.
        /// </summary>
        private void OnServerDisconnected()
        {
            if (!isCleaningUp)
            {
                FacebookWrapper.Logout();
                Cleanup(true);
            }
        }


        /// <summary>
        /// The user declined the switch prompt.
        /// </summary>
        private void OnAccountSwitchCancel()
        {
            FacebookAccountSwitchFailureSignal.Dispatch(AccountChangeErrorLocaType.FBLoginErrorOrCancel);
            FacebookWrapper.Logout();
            Cleanup(true);
        }

        /// <summary>
        /// PlayerId and ZoneId are cast to int, the email is passed both as the second and as the
        /// fourth argument, and the language is read from zone prefs; the account is saved under
        /// the mapped zone.
        /// </summary>
        private void SaveCachedMapping()
        {
                AccountVO accountVO = new AccountVO((int)fbMapping.PlayerId, fbMapping.Email, fbMapping.Password, fbMapping.Email, AccountPrefsController.GetZoneString(PreferenceKey.AccountLanguage));
                AccountPrefsController.SaveAccountPrefs(accountVO, (int)fbMapping.ZoneId);
        }
        /// <summary>
        /// Binds only when no Facebook id is bound yet: the token's user id goes to zone prefs and
        /// the social model, and prefs are then pushed to the server. An existing binding is left
        /// unchanged.
        /// </summary>
        private void SaveFBInfoToRemotePrefs()
        {
            if (string.IsNullOrEmpty(SocialModel.BoundFacebookId))
            {
                AccountPrefsController.SaveZoneString(PreferenceKey.FacebookIdBoundToAccount, FacebookWrapper.CurrentAccessToken.UserId);
                SocialModel.BoundFacebookId = FacebookWrapper.CurrentAccessToken.UserId;
                SavePrefsToServerSignal.Dispatch();
            }
        }


        /// <summary>
        /// A single OK button with a null callback.
        /// </summary>
        private void ShowFacebookBoundToAnotherAccountError()
        {
            List<ConfirmationDialogButtonVO> buttons = new List<ConfirmationDialogButtonVO>
            {
                new ConfirmationDialogButtonVO(Localize.Text("general_ok_button"), null, true)
            };
            var confirmationData = new ConfirmationDialogVO(string.Empty,
                Localize.Text(GameConfigurations.Instance.FacebookConfiguration.FacebookAccountAlreadyBoundErrorKey), buttons);
            var data = new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "SwitchFBWithNoSave"), confirmationData);
            OpenDialogSignal.Dispatch(data, DialogPriority.ForceForeground);
        }

        /// <summary>
        /// Cancel ends the flow with error; OK proceeds to SwitchAccount.
        /// </summary>
        private void ShowAccountNotSavedConfirmationDialog()
        {
            List<ConfirmationDialogButtonVO> buttons = new List<ConfirmationDialogButtonVO>
            {
                new ConfirmationDialogButtonVO(Localize.Text("general_cancel_button"), CancelSwitchingAccounts, true),
                new ConfirmationDialogButtonVO(Localize.Text("general_ok_button"), ConfirmSwitchingAccounts, true)
            };
            var confirmationData = new ConfirmationDialogVO(string.Empty,
                Localize.Text(GameConfigurations.Instance.FacebookConfiguration.AccountNotSavedErrorKey), buttons);
            var data = new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "SwitchFBWithNoSave"), confirmationData);
            OpenDialogSignal.Dispatch(data, DialogPriority.ForceForeground);
        }

        private void ConfirmSwitchingAccounts()
        {
            SwitchAccount();
        }
        private void CancelSwitchingAccounts()
        {
            Cleanup(true);
        }

    }
}
