/*
 * Dialog layouts with None as the default, then five popup or full-screen variants.
 */
namespace com.elroria.warlands.uiSystem
{
  public enum DialogType
  {
    None,
    Popup,
    FullScreen,
    FullScreenNavBar,
    FullScreenClosable,
    FullScreenTitleBar
  }
}
