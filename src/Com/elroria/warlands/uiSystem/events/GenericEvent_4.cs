/*
 * The same void delegate shape with four typed arguments, T through W.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent<T, U, V, W>(T t, U u, V v, W w);
}
