namespace com.elroria.warlands.native.controller.commands.confirmation {
  /// <summary>
  /// Contains all possible button appearances for a native confirm dialog.
  /// </summary>
  public enum NativeWindowConfirmationType {
    /// <summary>
    /// A single-button dialog.
    /// </summary>
    Default,
    TwoButtons
  }
}
