namespace com.elroria.warlands.native.controller.commands.prompt {
  /// <summary>
  /// Types of text input dialogs. Different types result in differing amounts of textfields.
  /// </summary>
  public enum NativePromptType {
    /// <summary>
    /// A dialog with a single text field.
    /// </summary>
    Default,
    TwoFields
  }
}
