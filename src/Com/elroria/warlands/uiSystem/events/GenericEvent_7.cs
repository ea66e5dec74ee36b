/*
 * The same void delegate shape with seven typed arguments, T through Z.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent<T, U, V, W, X, Y, Z>(T t, U u, V v, W w, X x, Y y, Z z);
}
