/*
 * The same void delegate shape with five typed arguments, T through X.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent<T, U, V, W, X>(T t, U u, V v, W w, X x);
}
