/*
 * Void delegate carrying one argument of type T; the overloads differ only in generic arity.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent<T>(T t);
}
