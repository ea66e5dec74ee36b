/*
 * Serializable data shapes for server-saved preferences: an envelope holding a format version
 * number and a string payload, and a record with an update counter, tutorial version and save
 * state, and account-binding fields.
 */
using System;

namespace com.elroria.warlands.preferences.vo
{
    [Serializable]
    public class ServerSavedPrefs
    {
        public int DataFormatVersion;
        public String Data;

        public ServerSavedPrefs()
        {

        }
    }

    [Serializable]
    public class ServerSavedPrefsData
    {
        public int UpdateCount;
        public int TutorialPreferenceVersion;
        public String TutorialSaveState;
        public int AccountSavedBool;
        public String FacebookIdBoundToAccount;
        public int FacebookInviterPlayerId;
    }
}
