/*
 * Wires a minimal injection binder and lets LocalizationConfig bind its commands. It then
 * dispatches language changes and checks the stored preference, the locale model's current codes
 * and the dialog close signal.
 */
using com.elroria.warlands.locale.model;
using com.elroria.warlands.localization.config;
using com.elroria.warlands.localization.signal;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;

namespace Tests.Rest
{
	/// <summary>
	/// LocalizationConfig's binding: a language change saves or clears the preference and applies
	/// it to the locale model, and closes the test dialog.
	/// </summary>
	public class LocalizationTests
	{
		[Fact]
		public void ChangeLanguageSavesThePreferenceAppliesItAndClosesTheDialog()
		{
			var binder = new InjectionBinder();
			// Binding the binder to itself and the models as singletons lets the commands and the
			// test resolve the same instances.
			binder.Bind<IInjectionBinder>().ToValue(binder);
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			binder.Bind<IPreferenceModel>().To<PreferenceModel>().ToSingleton();
			binder.Bind<ILocaleModel>().To<LocaleModel>().ToSingleton();
			binder.Bind<CloseDialogSignal>().ToSingleton();
			binder.Bind<LocalizationChangeLanguageSignal>().ToSingleton();
			new LocalizationConfig().SetupCommandBindings(binder.GetInstance<ICommandBinder>());
			ScreenIdentifier closed = null;
			// The listener records the last screen the close signal was dispatched with; it stays
			// null if no close happens.
			binder.GetInstance<CloseDialogSignal>().AddListener(id => closed = id);
			var preferences = binder.GetInstance<IPreferenceModel>();
			var locale = binder.GetInstance<ILocaleModel>();
			// The device codes are set first so that the empty-language dispatch below has values
			// to fall back to.
			locale.DeviceLanguageCode = "de";
			locale.DeviceCountryCode = "AT";
			try
			{
				// "fr_CA" is stored whole and splits at the underscore into language "fr" and
				// country "CA".
				binder.GetInstance<LocalizationChangeLanguageSignal>().Dispatch("fr_CA");
				Assert.Equal("fr_CA", preferences.GetString(PreferenceKey.Language, string.Empty));
				Assert.Equal("fr", locale.CurrentLanguageCode);
				Assert.Equal("CA", locale.CurrentCountryCode);
				Assert.Equal(new ScreenIdentifier("LocalizationTestDialog", "Default"), closed);

				// An empty language clears the preference and goes back to the device language.
				binder.GetInstance<LocalizationChangeLanguageSignal>().Dispatch(string.Empty);
				Assert.Equal(string.Empty, preferences.GetString(PreferenceKey.Language, string.Empty));
				Assert.Equal("de", locale.CurrentLanguageCode);
				Assert.Equal("AT", locale.CurrentCountryCode);
			}
			finally
			{
				// Runs even when an assert fails, so the saved language key is always removed and
				// the removal saved.
				preferences.DeleteKey(PreferenceKey.Language);
				preferences.Save();
			}
		}
	}
}
