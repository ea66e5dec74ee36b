using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.commons.view.dialog.vos
{
	/// <summary>
	/// A button of the confirmation dialog: its text and what a click does. A null callback only
	/// closes the dialog; with closesDialog false the dialog stays open after the click.
	/// </summary>
	public class ConfirmationDialogButtonVO
	{
		public ConfirmationDialogButtonVO(string text) : this(text, null, true)
		{
		}

		public ConfirmationDialogButtonVO(string text, GenericEvent callback) : this(text, callback, true)
		{
		}

		public ConfirmationDialogButtonVO(string text, GenericEvent callback, bool shouldCloseDialog)
		{
			Text = text;
			Callback = callback;
			ClosesDialog = shouldCloseDialog;
			IsEnabled = true;
		}

		public string Text { get; private set; }
		public GenericEvent Callback { get; private set; }
		public bool ClosesDialog { get; private set; }
		public bool IsEnabled { get; set; }

		/// <summary>
		/// Shown in a callout when the disabled button is clicked.
		/// </summary>
		public string CallOutText { get; set; }
	}
}
