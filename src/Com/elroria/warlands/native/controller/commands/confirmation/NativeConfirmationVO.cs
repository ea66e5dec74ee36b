using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.native.controller.commands.confirmation {
  /// <summary>
  /// Contents of a native confirm dialog: title, text, the confirm button's label and what each
  /// button does. Without a cancel action the dialog has one button.
  /// </summary>
  public class NativeConfirmationVO {

    public NativeConfirmationVO(string title, string message, string confirmButtonText, GenericEvent onConfirm, GenericEvent onCancel) {
      Title = title;
      Message = message;
      ConfirmButtonText = confirmButtonText;
      OnConfirm = onConfirm;
      OnCancel = onCancel;
    }

    public string Title { get; private set; }

    public string Message { get; private set; }

    public string ConfirmButtonText { get; private set; }

    public GenericEvent OnConfirm { get; private set; }

    public GenericEvent OnCancel { get; private set; }

    public NativeWindowConfirmationType ConfirmationType {
      get { return OnCancel == null ? NativeWindowConfirmationType.Default : NativeWindowConfirmationType.TwoButtons; }
    }
  }
}
