using com.elroria.warlands.account.controller;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.preferences;
using com.elroria.warlands.preferences.enums;
using Com.Quabeto.Core.Protocol.Facebook;
using UnityEngine;

namespace com.elroria.warlands.facebook.account
{
    /// <summary>
    /// The server's answer to deleting the Facebook mapping: 10005 (success) unbinds the Facebook
    /// id from the account, here and in the preferences that the server keeps; any other code
    /// leaves the mapping as it is.
    /// </summary>
    public class DeleteFacebookMappingResponseCommand : AGameServerMessageCommand<FacebookDeleteMappingResponseMsg>
    {
        [Inject]
        public SocialModel SocialModel { get; set; }

        [Inject]
        public AccountPrefsController AccountPrefsController { get; set; }

        [Inject]
        public SavePrefsToServerSignal SavePrefsToServerSignal { get; set; }

        public override void HandleResponse()
        {
            Debug.Log("DeleteFacebookMappingResponseCommand: response code " + MessageObject.ResponseCode);
            if (MessageObject.ResponseCode == 10005u)
            {
                SocialModel.BoundFacebookId = string.Empty;
                AccountPrefsController.SaveZoneString(PreferenceKey.FacebookIdBoundToAccount, string.Empty);
                SavePrefsToServerSignal.Dispatch();
            }
        }
    }
}
