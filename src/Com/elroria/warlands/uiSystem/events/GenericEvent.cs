/*
 * Parameterless void delegate type, used for events such as ReconnectStart and WasOpened.
 */
namespace com.elroria.warlands.uiSystem.events
{
  public delegate void GenericEvent();
}
