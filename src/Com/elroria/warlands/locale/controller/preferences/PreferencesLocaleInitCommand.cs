/*
 * Applies a saved "language_country" preference over the model's current codes and LocaleCode. A
 * missing value, or one that splits on '_' into anything other than two parts, leaves the model
 * unchanged: "fr_CA" sets fr and CA, while "fr" or "zh_Hant_TW" is ignored. Device codes are never
 * touched here.
 */
using com.elroria.warlands.locale.model;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.locale.controller.preferences
{
	public class PreferencesLocaleInitCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }

		[Inject]
		public IPreferenceModel PreferenceModel { private get; set; }

		public override void Execute()
		{
			string storedLanguage = PreferenceModel.GetString(PreferenceKey.Language, string.Empty);
			if (string.IsNullOrEmpty(storedLanguage))
			{
				return;
			}
			string[] split = storedLanguage.Split(new[] { '_' });
			if (split.Length != 2)
			{
				return;
			}
			LocaleModel.LocaleCode = storedLanguage;
			LocaleModel.CurrentLanguageCode = split[0];
			LocaleModel.CurrentCountryCode = split[1];
		}
	}
}
