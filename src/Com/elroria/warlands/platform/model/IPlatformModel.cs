/*
 * Holds the current APlatform in one property that callers can both read and replace.
 */
using com.elroria.warlands.platform.platforms;

namespace com.elroria.warlands.platform.model
{
  public interface IPlatformModel
  {
    APlatform CurrentPlatform { get; set; }
  }
}
