/*
 * Handles the core registration reply. On success it decodes the JSON result and stores whichever
 * of player id, name and email are present into the selected zone's prefs. It then announces the
 * registration and asks for a login, which reads these values together with the password saved
 * before the request. Any other error code, or a result that does not decode to a Hashtable, ends
 * with no signal.
 */
using Com.Quabeto.Core.Protocol.Player;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.preferences.enums;

namespace com.elroria.warlands.account.controller.response
{
    public class RegisterAccountResponseCommand : AGameServerMessageCommand<RegisterResponseMsg>
    {
        public RegisterAccountResponseCommand()
        {
        }

        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject]
        public RegisterAccountSuccessfulSignal RegisterAccountSuccessfulSignal { private get; set; }

        [Inject]
        public RequestAccountLoginSignal RequestAccountLoginSignal { private get; set; }

        public override void HandleResponse()
        {
            if(MessageObject.ErrorCode == 10005)
            {
                string jsonResponse = MessageObject.RegResult;
                // A result that is not a JSON object gives null here, and the whole success path
                // is skipped, including the login request.
                var regResultMessage = JSON.JsonDecode(jsonResponse) as System.Collections.Hashtable;

                if (regResultMessage != null)
                {
                    // The "as int?" cast gives null unless the decoded value is a boxed int, and
                    // in that case the stored player id is not updated.
                    var playerID = regResultMessage["PID"] as int?;
                    var playerName = regResultMessage["NAME"] as string;
                    var email = regResultMessage["EMAIL"] as string;

                    // Empty values are skipped so they do not overwrite the placeholder name and
                    // email that the request command saved.
                    if (!string.IsNullOrEmpty(playerName))
                    {
                        AccountPrefsController.SaveZoneString(PreferenceKey.AccountPlayerName, playerName);
                    }

                    if (!string.IsNullOrEmpty(email))
                    {
                        AccountPrefsController.SaveZoneString(PreferenceKey.AccountEmail, email);
                    }

                    if (playerID != null)
                    {
                        AccountPrefsController.SaveZoneInt(PreferenceKey.AccountPlayerID, playerID.Value);
                    }

                    RegisterAccountSuccessfulSignal.Dispatch();
                    // The login is requested after the registration signal, once the prefs are
                    // already updated.
                    RequestAccountLoginSignal.Dispatch();
                }
            }
        }
    }
}
