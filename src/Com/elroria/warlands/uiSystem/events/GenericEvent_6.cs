/*
 * The same void delegate shape with six typed arguments, T through Y.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent<T, U, V, W, X, Y>(T t, U u, V v, W w, X x, Y y);
}
