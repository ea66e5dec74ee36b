/*
 * Two-value choice between Lock and IgnoreLock; Lock is value 0, the default.
 */
namespace com.elroria.warlands.network.messageHandling {
  public enum GameLockBehaviourType { Lock, IgnoreLock }
}
