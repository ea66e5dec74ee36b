/*
 * Key-value preference store for string, int and float values, each reachable by a raw string key
 * or by a PreferenceKey, with Save and DeleteAll for the whole store.
 */
using com.elroria.warlands.preferences.enums;

namespace com.elroria.warlands.preferences.platformHandlers
{
  public interface IPreferenceHandler
  {
    void DeleteAll();

    void DeleteKey(string key);
    void DeleteKey(PreferenceKey key);

    bool HasKey(string key);
    bool HasKey(PreferenceKey key);

    void Save();

    /// <summary>
    /// In C#, optional defaults come from the type used at the call site, so calls through this
    /// interface use an empty string, 0 or 0f whatever an implementation declares.
    /// </summary>
    string GetString(string key, string defaultValue = "");
    string GetString(PreferenceKey key, string defaultValue = "");

    int GetInt(string key, int defaultValue = 0);
    int GetInt(PreferenceKey key, int defaultValue = 0);

    float GetFloat(string key, float defaultValue = 0);
    float GetFloat(PreferenceKey key, float defaultValue = 0);

    void SetString(string key, string value);
    void SetString(PreferenceKey key, string value);

    void SetInt(string key, int value);
    void SetInt(PreferenceKey key, int value);

    void SetFloat(string key, float value);
    void SetFloat(PreferenceKey key, float value);
  }
}
