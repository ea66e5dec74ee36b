using com.elroria.warlands.account.vos;
using com.elroria.warlands.preferences.enums;

namespace com.elroria.warlands.account.controller
{
    /// <summary>
    /// Provides access to account-related persistent data, such as the saved account or account id.
    /// </summary>
    public interface IAccountPrefsProvider {
        bool IsInitialized { get; }
        /// <summary>
        /// The typed zone getters share one PreferenceKey space, and HasZoneKey tests presence
        /// before a value is read.
        /// </summary>
        bool HasZoneKey(PreferenceKey key);
        int GetZoneInt(PreferenceKey key);
        float GetZoneFloat(PreferenceKey key);
        string GetZoneString(PreferenceKey key);
        bool HasLoginKeys {get;}
        AccountVO LoadSavedAccount();

        long AccountId {get;}
        bool HaveSavedAccount {get;}

    }
}
