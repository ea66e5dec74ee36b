/*
 * Handles the server reply that gives the account a new email and password. On an OK status it
 * stores both under the current zone and shows a confirmation dialog naming the new email. It then
 * marks the account as saved and the hint as handled, pushes the prefs to the server, and tells
 * listeners the login changed. HandleError forwards only the raw status value through
 * AccountChangeFailureSignal.
 */
using com.elroria.warlands.account.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.preferences;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.restriction;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Elroria.Core.Localization;
using strange.extensions.injector.api;
using System.Collections;
using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;

namespace com.elroria.warlands.account.controller
{
    public class AccountLoginChangeResponseCommand : AGameServerMessageCommand<ResponsePlayerLoginChangeNetwork>
    {
        public AccountLoginChangeResponseCommand()
        {
        }

        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject]
        public AccountLoginChangedSignal AccountLoginChangedSignal { private get; set; }

        [Inject]
        public AccountChangeFailureSignal AccountChangeFailureSignal { private get; set; }

        [Inject]
        public SavePrefsToServerSignal SavePrefsToServerSignal { private get; set; }
        [Inject]
        public CheckSaveAccountHintSignal CheckSaveAccountHintSignal { private get; set; }
        public override void HandleResponse()
        {
            // A non-OK status that reaches HandleResponse does nothing, and only this branch
            // writes prefs.
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                // The credentials are written before SavePrefsToServerSignal is dispatched, so the
                // server save carries the new values.
                AccountPrefsController.SaveZoneString(PreferenceKey.AccountPassword, MessageObject.NewPassword);
                AccountPrefsController.SaveZoneString(PreferenceKey.AccountEmail, MessageObject.NewEmail);
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "PlayerLoginResponse"), new ConfirmationDialogVO(
                    Localize.Text("account_accountCreated_title"),
                    Localize.Text("account_accountCreated_desc", new Hashtable { { "EMAIL", MessageObject.NewEmail } }), new List<ConfirmationDialogButtonVO>
                    {
                        new ConfirmationDialogButtonVO(Localize.Text("general_ok_button"),null,true)
                        

                    })), DialogPriority.ForceForeground);
                // Stored as the int 1, which HaveSavedAccount reads as non-zero;
                // SaveZoneBool(true) would store the same 1.
                AccountPrefsController.SaveZoneInt(PreferenceKey.AccountSavedBool, 1);
                AccountPrefsController.SaveZoneBool(PreferenceKey.AccountHintInteractedBool, true);
                SavePrefsToServerSignal.Dispatch();
                AccountLoginChangedSignal.Dispatch();
                // Dispatched last, after the saved and hint flags are written, so the hint check
                // runs against the updated flags.
                CheckSaveAccountHintSignal.Dispatch(RestrictableFeature.SaveAccountHint);
            }
        }

        /// <summary>
        /// Only the status value is passed on, not the whole status object.
        /// </summary>
        override protected void HandleError(DataStatusCodeNetwork statusType)
        {
            AccountChangeFailureSignal.Dispatch(statusType.Value);
        }
    }
}
