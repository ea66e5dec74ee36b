/*
 * Three dialog priorities; Enqueue is value 0 and so the default.
 */
namespace com.elroria.warlands.uiSystem
{
  public enum DialogPriority
  {
    Enqueue,
    EnqueueOwnLocation,
    ForceForeground
  }
}
