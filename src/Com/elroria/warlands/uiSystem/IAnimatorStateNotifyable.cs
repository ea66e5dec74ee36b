/*
 * Receives a layer index and a new state of a caller-chosen type T.
 */
namespace com.elroria.warlands.uiSystem
{
  public interface IAnimatorStateNotifyable<T>
  {
    void StateChanged(int layerIndex, T newState);
  }
}
