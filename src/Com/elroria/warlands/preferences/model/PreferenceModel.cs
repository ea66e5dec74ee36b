using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.platformHandlers;

namespace com.elroria.warlands.preferences.model
{
  /// <summary>
  /// The one preference store of the game: every call goes to the platform handler, which is the
  /// PlayerPrefs based BasePreferenceHandler until another one is set.
  /// </summary>
  public class PreferenceModel : IPreferenceModel
  {
    private IPreferenceHandler handler = new BasePreferenceHandler();

    public IPreferenceHandler PreferenceHandler { set { handler = value; } }

    public bool IsInitialized()
    {
      return handler != null;
    }

    public void DeleteAll() { handler.DeleteAll(); }

    public void DeleteKey(string key) { handler.DeleteKey(key); }

    public void DeleteKey(PreferenceKey key) { handler.DeleteKey(key); }

    public bool HasKey(string key) { return handler.HasKey(key); }

    public bool HasKey(PreferenceKey key) { return handler.HasKey(key); }

    public void Save() { handler.Save(); }

    public string GetString(string key, string defaultValue = "") { return handler.GetString(key, defaultValue); }

    public string GetString(PreferenceKey key, string defaultValue = "") { return handler.GetString(key, defaultValue); }

    public int GetInt(string key, int defaultValue = 0) { return handler.GetInt(key, defaultValue); }

    public int GetInt(PreferenceKey key, int defaultValue = 0) { return handler.GetInt(key, defaultValue); }

    public float GetFloat(string key, float defaultValue = 0) { return handler.GetFloat(key, defaultValue); }

    public float GetFloat(PreferenceKey key, float defaultValue = 0) { return handler.GetFloat(key, defaultValue); }

    public void SetString(string key, string value) { handler.SetString(key, value); }

    public void SetString(PreferenceKey key, string value) { handler.SetString(key, value); }

    public void SetInt(string key, int value) { handler.SetInt(key, value); }

    public void SetInt(PreferenceKey key, int value) { handler.SetInt(key, value); }

    public void SetFloat(string key, float value) { handler.SetFloat(key, value); }

    public void SetFloat(PreferenceKey key, float value) { handler.SetFloat(key, value); }
  }
}
