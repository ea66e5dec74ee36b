/*
 * Extends IPreferenceHandler with a write-only handler property and an IsInitialized check.
 */
using com.elroria.warlands.preferences.platformHandlers;

namespace com.elroria.warlands.preferences.model
{
  public interface IPreferenceModel : IPreferenceHandler
  {
    IPreferenceHandler PreferenceHandler { set; }

    bool IsInitialized();
  }
}
