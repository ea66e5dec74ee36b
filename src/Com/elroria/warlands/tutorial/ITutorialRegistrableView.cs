/*
 * Exposes a screen identifier and two parameterless events, WasOpened and WasClosed.
 */
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.tutorial
{
  public interface ITutorialRegistrableView
  {
    event GenericEvent WasOpened;

    event GenericEvent WasClosed;

    ScreenIdentifier ScreenId { get; }
  }
}
