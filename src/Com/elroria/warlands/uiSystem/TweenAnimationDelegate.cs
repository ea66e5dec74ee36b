/*
 * Callback type that takes no parameters and returns nothing.
 */
namespace com.elroria.warlands.uiSystem
{
  public delegate void TweenAnimationDelegate();
}
