using com.elroria.warlands.account.controller;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.preferences.vo;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Newtonsoft.Json;

namespace com.elroria.warlands.preferences.controller
{
    /// <summary>
    /// Takes the preferences the server keeps for the zone when they are newer than the local ones
    /// (a higher save count), e.g. after a reinstall or on another device. Text that is not in the
    /// saved layout, or of another format version, is left alone. This reply ends the login chain:
    /// then the own castle (the location scene of the own active area's kingdom, which the entity
    /// updates of the login set) is loaded and viewed.
    /// </summary>
    public class LoadPrefsFromServerResponseCommand : AGameServerMessageCommand<ResponseLoadPlayerPrefsNetwork>
    {
        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject]
        public IPreferenceModel PreferenceModel { private get; set; }

        [Inject]
        public LoadSceneSignal LoadSceneSignal { private get; set; }

        public override void HandleResponse()
        {
            ApplyServerPrefs();
            LoadOwnLocation();
        }

        private void LoadOwnLocation()
        {
            if (GameEntityModel.OwnActiveArea == null)
            {
                UnityEngine.Debug.LogWarning("LoadPrefsFromServerResponseCommand: no own area in the main kingdom, no scene is loaded");
                return;
            }
            GameEntityModel.ActiveArea = GameEntityModel.OwnActiveArea;
            LoadSceneSignal.Dispatch(SceneEnum.Location, GameEntityModel.CurrentKingdomType);
        }

        private void ApplyServerPrefs()
        {
            if (MessageObject.StatusCode == null || MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK
                || string.IsNullOrEmpty(MessageObject.Prefs))
            {
                return;
            }

            ServerSavedPrefsData data;
            try
            {
                ServerSavedPrefs prefs = JsonConvert.DeserializeObject<ServerSavedPrefs>(MessageObject.Prefs);
                if (prefs == null || prefs.DataFormatVersion != SavePrefsToServerCommand.DataFormatVersion || string.IsNullOrEmpty(prefs.Data))
                {
                    return;
                }
                data = JsonConvert.DeserializeObject<ServerSavedPrefsData>(prefs.Data);
            }
            catch (JsonException)
            {
                return;
            }

            if (data == null || data.UpdateCount <= AccountPrefsController.GetZoneInt(PreferenceKey.ServerSavedPrefsCount))
            {
                return;
            }

            AccountPrefsController.SaveZoneInt(PreferenceKey.ServerSavedPrefsCount, data.UpdateCount);
            PreferenceModel.SetInt(PreferenceKey.TutorialPreferenceVersion, data.TutorialPreferenceVersion);
            AccountPrefsController.SaveZoneString(PreferenceKey.TutorialSaveState, data.TutorialSaveState ?? string.Empty);
            AccountPrefsController.SaveZoneInt(PreferenceKey.AccountSavedBool, data.AccountSavedBool);
            AccountPrefsController.SaveZoneString(PreferenceKey.FacebookIdBoundToAccount, data.FacebookIdBoundToAccount ?? string.Empty);
            AccountPrefsController.SaveZoneInt(PreferenceKey.FacebookInviterPlayerId, data.FacebookInviterPlayerId);
        }
    }
}
