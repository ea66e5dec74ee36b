/*
 * Screen animation directions plus Fade and Custom; None is the zero default.
 */
namespace com.elroria.warlands.uiSystem
{
  public enum ScreenAnimationType
  {
    None,
    Top,
    Bottom,
    Right,
    Left,
    Fade,
    Custom,
    TopRight
  }
}
