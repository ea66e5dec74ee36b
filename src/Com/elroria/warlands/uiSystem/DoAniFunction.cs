/*
 * Delegate type that receives a completion callback and the target AScreenView.
 */
namespace com.elroria.warlands.uiSystem {
  public delegate void ScreenUIAnimationDelegate(CompleteUIAnimationDelegate uiAnimationCompletedCallback, AScreenView screenView);
}
