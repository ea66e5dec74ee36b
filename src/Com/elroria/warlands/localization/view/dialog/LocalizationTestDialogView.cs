using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.localization.view.dialog
{
	/// <summary>
	/// Test dialog for switching the language: the typed language code is raised with
	/// LanguageSelected; the device-language button raises an empty code.
	/// </summary>
	public class LocalizationTestDialogView : ADialogScreenView
	{
		[SerializeField]
		private InputField languageInput;

		public event GenericEvent<string> LanguageSelected;

		public void OnApplyClicked()
		{
			SelectLanguage(languageInput != null ? languageInput.text : null);
		}

		public void OnDeviceLanguageClicked()
		{
			SelectLanguage(string.Empty);
		}

		private void SelectLanguage(string language)
		{
			if (LanguageSelected != null)
			{
				LanguageSelected(language);
			}
		}
	}
}
