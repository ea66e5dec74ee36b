/*
 * Gets screen properties by identifier and instance id, either untyped or as T; Contains needs
 * only the identifier.
 */
namespace com.elroria.warlands.uiSystem
{
  public interface IScreenPropertiesModelReader
  {
    IScreenPropertiesVO GetProperties(ScreenIdentifier uiid, int instanceId);

    T GetProperties<T>(ScreenIdentifier uiid, int instanceId);

    bool Contains(ScreenIdentifier screenIdentifier);
  }
}
