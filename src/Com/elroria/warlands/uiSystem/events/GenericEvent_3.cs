/*
 * The same void delegate shape with three typed arguments, T, U and V.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent<T, U, V>(T t, U u, V v);
}
