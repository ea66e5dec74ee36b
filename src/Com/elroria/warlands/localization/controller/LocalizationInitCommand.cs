using com.elroria.warlands.locale.model;
using Elroria.Core.Localization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.localization.controller
{
	/// <summary>
	/// Applies the current language and country of the locale model to Localize, so numbers and
	/// dates are written as that locale writes them.
	/// </summary>
	public class LocalizationInitCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }

		public override void Execute()
		{
			Localize.Init(LocaleModel.CurrentLanguageCode, LocaleModel.CurrentCountryCode);
		}
	}
}
