using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.commons.view.dialog.confirmation
{
	/// <summary>
	/// Shows the ConfirmationDialogVO's title, text and buttons. A clicked button closes the dialog
	/// (unless it keeps it open) before its callback runs, so a dialog that the callback opens is
	/// not covered by this one.
	/// </summary>
	public class ConfirmationDialogMediator : ADialogMediator<ConfirmationDialogView, ConfirmationDialogVO>
	{
		protected override void OnOpen()
		{
			View.ButtonClicked += OnButtonClicked;
		}

		protected override void OnClose()
		{
			View.ButtonClicked -= OnButtonClicked;
		}

		protected override void OnDialogPropertiesUpdate()
		{
			View.Setup(CurrentProperties.Title, CurrentProperties.Description, CurrentProperties.Buttons, CurrentProperties.ShowCloseButton);
		}

		private void OnButtonClicked(int index)
		{
			ConfirmationDialogButtonVO button = CurrentProperties.Buttons[index];
			if (button.ClosesDialog)
			{
				RequestClose();
			}
			button.Callback.Fire();
		}
	}
}
