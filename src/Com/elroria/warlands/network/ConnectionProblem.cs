namespace com.elroria.warlands.network {
  /// <summary>
  /// Enum defining problems in the server connection that will cause a client reconnect.
  /// </summary>
  public enum ConnectionProblem {
    /// <summary>
    /// Undefined is the default value for a field that was never set.
    /// </summary>
    Undefined,
    ManuallyTriggered,
    CoreConnectionLost,
    CoreConnectionFailed,
    AppResumeDisconnect,
    LockscreenTimeout,
    FileLoadingFailure,
    /// <summary>
    /// A reconnect caused by restarting the app, as opposed to losing the connection.
    /// </summary>
    AppRestart
  }
}
