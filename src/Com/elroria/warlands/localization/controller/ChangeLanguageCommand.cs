/*
 * Handles a language choice: a non-empty string is saved as the language preference, while an
 * empty one deletes that preference and restores the device codes. It then re-applies preferences
 * and runs localization init again as a one-shot sequence, and closes the localization test
 * dialog.
 */
using com.elroria.warlands.locale.controller.preferences;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.localization.controller
{
	public class ChangeLanguageCommand : Command
	{
		private const PreferenceKey LanguagePreferenceKey = PreferenceKey.Language;


		/// <summary>
		/// Only a value that splits on '_' into two parts changes the model when
		/// PreferencesLocaleInitCommand reads it again; any other value is saved but not applied.
		/// </summary>
		[Inject]
		public string Language { private get; set; }

		[Inject]
		public IPreferenceModel Preferences { private get; set; }

		[Inject]
		public ILocaleModel LocaleModel { private get; set; }

		[Inject]
		public CloseDialogSignal CloseDialogSignal { private get; set; }


		public override void Execute()
		{
			// An empty or null language clears the saved preference and restores the device
			// language; PreferencesLocaleInitCommand then makes no change to the model.
			if (string.IsNullOrEmpty(Language))
			{
				UseDeviceLanguage();
			}
			else
			{
				SetLanguage(Language);
			}
			Signal doneSignal = new Signal();
			// A fresh Signal bound with Once, so this sequence runs for this dispatch only and
			// leaves no binding behind.
			commandBinder.Bind(doneSignal).To<PreferencesLocaleInitCommand>().To<LocalizationInitCommand>().InSequence().Once();
			doneSignal.Dispatch();
			CloseDialogSignal.Dispatch(new ScreenIdentifier("LocalizationTestDialog", "Default"));
		}


		private void SetLanguage(string language)
		{
			Preferences.SetString(LanguagePreferenceKey, language);
			Preferences.Save();
		}

		private void UseDeviceLanguage()
		{
			Preferences.DeleteKey(LanguagePreferenceKey);
			Preferences.Save();
			LocaleModel.CurrentLanguageCode = LocaleModel.DeviceLanguageCode;
			LocaleModel.CurrentCountryCode = LocaleModel.DeviceCountryCode;
		}
	}
}
