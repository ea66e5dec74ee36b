using com.elroria.warlands.localization.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.localization.view.dialog
{
	/// <summary>
	/// Hands the language chosen in the test dialog to ChangeLanguageCommand, which also closes
	/// the dialog.
	/// </summary>
	public class LocalizationTestDialogMediator : ADialogMediator<LocalizationTestDialogView>
	{
		[Inject]
		public LocalizationChangeLanguageSignal LocalizationChangeLanguageSignal { private get; set; }

		protected override void OnOpen()
		{
			View.LanguageSelected += OnLanguageSelected;
		}

		protected override void OnClose()
		{
			View.LanguageSelected -= OnLanguageSelected;
		}

		private void OnLanguageSelected(string language)
		{
			LocalizationChangeLanguageSignal.Dispatch(language);
		}
	}
}
