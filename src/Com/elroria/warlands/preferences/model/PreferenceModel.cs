using com.elroria.warlands.preferences.platformHandlers;

namespace com.elroria.warlands.preferences.model
{
  /// <summary>
  /// The one preference store of the game. It keeps values in PlayerPrefs like
  /// BasePreferenceHandler until a platform handler is set; from then on every string-key call
  /// (and so every PreferenceKey call too) goes to that handler.
  /// </summary>
  public class PreferenceModel : BasePreferenceHandler, IPreferenceModel
  {
    private IPreferenceHandler handler;

    public IPreferenceHandler PreferenceHandler { set { handler = value; } }

    /// <summary>
    /// PlayerPrefs can be used at once, so the model is ready from the start.
    /// </summary>
    public bool IsInitialized()
    {
      return true;
    }

    public override void DeleteAll() { if (handler != null) handler.DeleteAll(); else base.DeleteAll(); }

    public override void DeleteKey(string key) { if (handler != null) handler.DeleteKey(key); else base.DeleteKey(key); }

    public override bool HasKey(string key) { return handler != null ? handler.HasKey(key) : base.HasKey(key); }

    public override void Save() { if (handler != null) handler.Save(); else base.Save(); }

    public override string GetString(string key, string defaultValue = "") { return handler != null ? handler.GetString(key, defaultValue) : base.GetString(key, defaultValue); }

    public override int GetInt(string key, int defaultValue = 0) { return handler != null ? handler.GetInt(key, defaultValue) : base.GetInt(key, defaultValue); }

    public override float GetFloat(string key, float defaultValue = 0) { return handler != null ? handler.GetFloat(key, defaultValue) : base.GetFloat(key, defaultValue); }

    public override void SetString(string key, string value) { if (handler != null) handler.SetString(key, value); else base.SetString(key, value); }

    public override void SetInt(string key, int value) { if (handler != null) handler.SetInt(key, value); else base.SetInt(key, value); }

    public override void SetFloat(string key, float value) { if (handler != null) handler.SetFloat(key, value); else base.SetFloat(key, value); }
  }
}
