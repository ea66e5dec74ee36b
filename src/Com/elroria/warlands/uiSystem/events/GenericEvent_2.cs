/*
 * The same void delegate shape with two typed arguments, T then U.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent<T, U>(T t, U u);
}
