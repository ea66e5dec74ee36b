/*
 * Undefined comes last, so the zero default is Invisible, not Undefined.
 */
namespace com.elroria.warlands.uiSystem.animation {
  public enum CustomAnimationState {
    Invisible,
    Visible,
    Undefined
  }
}
