/*
 * Clamp shapes with None as the zero default, then Borders, Circular and Elliptical.
 */
namespace com.elroria.warlands.uiWidgets.enums {
  public enum ClampType {
    None,
    Borders,
    Circular,
    Elliptical
  }
}
