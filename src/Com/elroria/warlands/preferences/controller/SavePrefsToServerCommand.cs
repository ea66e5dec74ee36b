/*
 * Builds a snapshot of the zone's transferable preferences, wraps it with a format version and
 * sends it as a game message. The local save count goes up first and is part of the snapshot.
 * LoadPrefsFromServerResponseCommand only takes a server copy whose count is higher than the local
 * one.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.preferences.vo;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Newtonsoft.Json;
using strange.extensions.command.impl;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;

namespace com.elroria.warlands.preferences.controller
{
    /// <summary>
    /// Sends the zone's preferences that must survive a device change (tutorial state, account
    /// saved flag, Facebook binding) to the server. Each save counts up ServerSavedPrefsCount, so a
    /// later load can tell whether the server copy is newer than the local one.
    /// </summary>
    public class SavePrefsToServerCommand : Command
    {
        /// <summary>
        /// LoadPrefsFromServerResponseCommand ignores any server text whose version differs from
        /// this value.
        /// </summary>
        public const int DataFormatVersion = 1;

        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        [Inject]
        public IPreferenceModel PreferenceModel { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            // The count is raised and stored locally before sending. With a local count of 4, the
            // snapshot carries 5 and the local value becomes 5. Loading that same copy later is
            // then skipped, because 5 is not greater than 5.
            int updateCount = AccountPrefsController.GetZoneInt(PreferenceKey.ServerSavedPrefsCount) + 1;
            AccountPrefsController.SaveZoneInt(PreferenceKey.ServerSavedPrefsCount, updateCount);

            ServerSavedPrefsData data = new ServerSavedPrefsData
            {
                UpdateCount = updateCount,
                TutorialPreferenceVersion = PreferenceModel.GetInt(PreferenceKey.TutorialPreferenceVersion),
                TutorialSaveState = AccountPrefsController.GetZoneString(PreferenceKey.TutorialSaveState),
                AccountSavedBool = AccountPrefsController.GetZoneInt(PreferenceKey.AccountSavedBool),
                FacebookIdBoundToAccount = AccountPrefsController.GetZoneString(PreferenceKey.FacebookIdBoundToAccount),
                FacebookInviterPlayerId = AccountPrefsController.GetZoneInt(PreferenceKey.FacebookInviterPlayerId)
            };
            // The data is serialized to a string inside the envelope, so a reader can check
            // DataFormatVersion before parsing the inner layout.
            ServerSavedPrefs prefs = new ServerSavedPrefs { DataFormatVersion = DataFormatVersion, Data = JsonConvert.SerializeObject(data) };

            SendServerMessageSignal.Dispatch(DataMobileCommandType.SavePlayerPrefs,
                new RequestSavePlayerPrefsNetwork { Prefs = JsonConvert.SerializeObject(prefs) },
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
