/*
 * Callback type taking an AScreenView; it is the callback type passed into
 * ScreenUIAnimationDelegate.
 */
namespace com.elroria.warlands.uiSystem
{
  public delegate void CompleteUIAnimationDelegate(AScreenView screen);
}
