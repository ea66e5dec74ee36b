/*
 * Three activity levels, Dynamic to Static, with Dynamic as the zero default.
 */
namespace com.elroria.warlands.uiSystem
{
  public enum ActivityLevel
  {
    Dynamic,
    AlmostStatic,
    Static
  }
}
