/*
 * Looks up tutorial components by name, optionally scoped to a screen. IsComponentRegistered tests
 * a name without fetching the component.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.tutorial
{
  public interface ITutorialRegistryComponentsModelReader
  {
    ATutorialRegistryComponent Get(string componentName);

    ATutorialRegistryComponent GetScreenComponent(ScreenIdentifier screenIdentifier, string componentName);

    bool IsComponentRegistered(string componentName);
  }
}
