/*
 * Four list directions in clockwise order, starting from Up = 0.
 */
namespace com.elroria.warlands.uiWidgets
{
  public enum ListDirection
  {
    Up,
    Right,
    Down,
    Left
  }
}
