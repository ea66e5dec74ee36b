/*
 * Reads and writes account data in the preference store and keeps a separate copy per game server
 * zone by appending the selected zone id to each key. The zone comes from
 * GameServerNetworkConfigModel.SelectedInstanceVO on every call, so the zone methods need a
 * selected instance, which IsInitialized checks. Booleans are stored as the ints 1 and 0, and
 * missing keys read as 0 or an empty string. A device-wide AccountID lives under a key with no
 * zone suffix and is generated on first read. The login and registration commands use
 * LoadSavedAccount and SaveAccountPrefs to carry credentials between launches.
 */
using com.elroria.warlands.account.helper;
using com.elroria.warlands.account.vos;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;

namespace com.elroria.warlands.account.controller
{
    public class AccountPrefsController : IAccountPrefsProvider
    {
        public AccountPrefsController()
        {
        }

        [Inject]
        public PreferenceModel PreferenceModel { private get; set; }

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { private get; set; }

        public int GetZoneInt(PreferenceKey key)
        {
            // A missing key reads as 0.
            return PreferenceModel.GetInt(GetKeyForZone(key, SelectedZoneId), 0);
        }

        public bool GetZoneBool(PreferenceKey key)
        {
            // Only a stored 1 counts as true; 0, a missing key or any other int gives false.
            var result = PreferenceModel.GetInt(GetKeyForZone(key, SelectedZoneId), 0);
            bool success = result == 1;
            return success;
        }

        public float GetZoneFloat(PreferenceKey key)
        {
            return PreferenceModel.GetFloat(GetKeyForZone(key, SelectedZoneId), 0);
        }

        public string GetZoneString(PreferenceKey key)
        {
            return PreferenceModel.GetString(GetKeyForZone(key, SelectedZoneId), string.Empty);
        }

        /// <summary>
        /// Read fresh on every access, so changing the selected server instance redirects every
        /// zone key at once.
        /// </summary>
        private int SelectedZoneId
        {
            get { return GameServerNetworkConfigModel.SelectedInstanceVO.ZoneId; }
        }

        public static string GetKeyForZone(PreferenceKey key, int zoneId)
        {
            // The enum name is joined to the zone id as text, for example AccountEmail in zone 3
            // gives "AccountEmail3".
            return key + zoneId.ToString();
        }

        public bool HasZoneKey(PreferenceKey key)
        {
            return PreferenceModel.HasKey(GetKeyForZone(key, SelectedZoneId));
        }

        public bool HasLoginKeys
        {
            get
            {
                // True if any one of the four credential keys exists in this zone, even when the
                // others are missing; LoginCommand uses this to choose login over registration.
                return HasZoneKey(PreferenceKey.AccountPlayerID) ||
                       HasZoneKey(PreferenceKey.AccountPlayerName) ||
                       HasZoneKey(PreferenceKey.AccountPassword) ||
                       HasZoneKey(PreferenceKey.AccountEmail);
            }
        }

        public AccountVO LoadSavedAccount()
        {
            // Missing values come back as 0 for the player id and as empty strings for the rest.
            return new AccountVO(GetZoneInt(PreferenceKey.AccountPlayerID), GetZoneString(PreferenceKey.AccountPlayerName), GetZoneString(PreferenceKey.AccountPassword), GetZoneString(PreferenceKey.AccountEmail),
                GetZoneString(PreferenceKey.AccountLanguage));
        }

        public void SaveAccountPrefs(AccountVO accountVO)
        {
            SaveAccountPrefs(accountVO, SelectedZoneId);
        }

        /// <summary>
        /// Writes to an explicit zone, so an account can be stored for a server other than the
        /// selected one. An empty player name leaves any stored name unchanged, while password,
        /// email and language are overwritten whatever their value. A single Save at the end
        /// commits all five.
        /// </summary>
        public void SaveAccountPrefs(AccountVO accountVO, int serverZoneId)
        {
            PreferenceModel.SetInt(GetKeyForZone(PreferenceKey.AccountPlayerID, serverZoneId), accountVO.PlayerId);

            if (!string.IsNullOrEmpty(accountVO.PlayerName))
            {
                PreferenceModel.SetString(GetKeyForZone(PreferenceKey.AccountPlayerName, serverZoneId), accountVO.PlayerName);
            }

            PreferenceModel.SetString(GetKeyForZone(PreferenceKey.AccountPassword, serverZoneId), accountVO.Password);
            PreferenceModel.SetString(GetKeyForZone(PreferenceKey.AccountEmail, serverZoneId), accountVO.Email);
            PreferenceModel.SetString(GetKeyForZone(PreferenceKey.AccountLanguage, serverZoneId), accountVO.Language);
            PreferenceModel.Save();
        }

        /// <summary>
        /// Each single-key write calls Save at once, so a run of these commits once per key.
        /// </summary>
        public void SaveZoneString(PreferenceKey prefKey, string playerName)
        {
            PreferenceModel.SetString(GetKeyForZone(prefKey, SelectedZoneId), playerName);
            PreferenceModel.Save();
        }
        public void SaveZoneInt(PreferenceKey prefKey, int i)
        {
            PreferenceModel.SetInt(GetKeyForZone(prefKey, SelectedZoneId), i);
            PreferenceModel.Save();
        }

        public void SaveZoneBool(PreferenceKey prefKey, bool i)
        {
            PreferenceModel.SetInt(GetKeyForZone(prefKey, SelectedZoneId), i ? 1 : 0);
            PreferenceModel.Save();
        }

        /// <summary>
        /// Returns the stored id when it parses as a long. A missing or unparsable value is
        /// replaced by a newly generated id that is saved, so later reads return the same number.
        /// </summary>
        public long AccountId
        {
            get
            {
                if (PreferenceModel.HasKey(PreferenceKey.AccountID))
                {
                    var accountIdString = PreferenceModel.GetString(PreferenceKey.AccountID);
                    if (long.TryParse(accountIdString, out long accountId))
                        return accountId;
                }

                return GenerateNewAccountId();
            }
        }

        private long GenerateNewAccountId()
        {
            var accountId = AccountDataGenerator.GenerateAccountId();
            // Stored as a string, which is why the getter parses it back.
            PreferenceModel.SetString(PreferenceKey.AccountID, accountId.ToString());
            PreferenceModel.Save();
            return accountId;
        }

        public bool IsInitialized => PreferenceModel.IsInitialized() && GameServerNetworkConfigModel.SelectedInstanceVO!=null;

        /// <summary>
        /// The key must exist and be non-zero, so a stored 0 counts as not saved.
        /// </summary>
        public bool HaveSavedAccount => HasZoneKey(PreferenceKey.AccountSavedBool) && GetZoneInt(PreferenceKey.AccountSavedBool) != 0;

        /// <summary>
        /// AccountID is device-wide, not per zone, so the next AccountId read generates a new one.
        /// </summary>
        public void DeleteAccountId()
        {
            PreferenceModel.DeleteKey(PreferenceKey.AccountID);
            PreferenceModel.Save();
        }

        public void DeleteKey(PreferenceKey prefKey)
        {
            DeleteKeyForZone(prefKey, SelectedZoneId, true);
        }

        /// <summary>
        /// shouldSave lets batch callers skip the per-key Save and commit once at the end.
        /// </summary>
        public void DeleteKeyForZone(PreferenceKey prefKey, int zone, bool shouldSave = true)
        {
            PreferenceModel.DeleteKey(GetKeyForZone(prefKey, zone));
            if (shouldSave)
            {
                PreferenceModel.Save();
            }
        }

        /// <summary>
        /// Clears the credentials together with the tutorial, saved-state, hint and animation
        /// settings for the given zone. Keys outside this list, and the device-wide AccountID, are
        /// kept.
        /// </summary>
        public void DeleteAllKeysForZone(int zoneId)
        {
            DeleteKeyForZone(PreferenceKey.AccountEmail, zoneId, false);
            DeleteKeyForZone(PreferenceKey.AccountPassword, zoneId, false);
            DeleteKeyForZone(PreferenceKey.AccountPlayerID, zoneId, false);
            DeleteKeyForZone(PreferenceKey.AccountPlayerName, zoneId, false);
            DeleteKeyForZone(PreferenceKey.AccountLanguage, zoneId, false);
            DeleteKeyForZone(PreferenceKey.TutorialSaveState, zoneId, false);
            DeleteKeyForZone(PreferenceKey.ServerSavedPrefsCount, zoneId, false);
            DeleteKeyForZone(PreferenceKey.AccountSavedBool, zoneId, false);
            DeleteKeyForZone(PreferenceKey.FacebookIdBoundToAccount, zoneId, false);
            DeleteKeyForZone(PreferenceKey.FacebookInviterPlayerId, zoneId, false);
            DeleteKeyForZone(PreferenceKey.ScreenAnimationsEnabledBool, zoneId, false);
            DeleteKeyForZone(PreferenceKey.AccountHintInteractedBool, zoneId, false);
            DeleteKeyForZone(PreferenceKey.GameAnimationsEnabledBool, zoneId, true);
            PreferenceModel.Save();
        }

        /// <summary>
        /// Moves a tutorial state saved under the old key without a zone suffix into the current
        /// zone, once. With no version or version 0, it sets version 1, copies the global
        /// TutorialSaveState into the zone key and returns it, and leaves the global key in place.
        /// After that only the zone key is read, which gives an empty string when it is absent.
        /// </summary>
        public string GetSavedTutorialsPrefsString()
        {
            var tutorialPreferenceVersion = PreferenceModel.HasKey(PreferenceKey.TutorialPreferenceVersion) ? PreferenceModel.GetInt(PreferenceKey.TutorialPreferenceVersion) : 0;
            if (tutorialPreferenceVersion < 1)
            {
                PreferenceModel.SetInt(PreferenceKey.TutorialPreferenceVersion, 1);
                if (PreferenceModel.HasKey(PreferenceKey.TutorialSaveState))
                {
                    var data = PreferenceModel.GetString(PreferenceKey.TutorialSaveState, string.Empty);
                    SaveZoneString(PreferenceKey.TutorialSaveState, data);
                    return data;
                }
            }
            if (HasZoneKey(PreferenceKey.TutorialSaveState))
            {
                return GetZoneString(PreferenceKey.TutorialSaveState);
            }
            return string.Empty;
        }
    }
}
