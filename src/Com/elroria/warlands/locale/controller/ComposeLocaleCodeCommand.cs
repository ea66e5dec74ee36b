/*
 * Joins the model's device language and country into LocaleCode with an underscore, e.g. "de" and
 * "AT" give "de_AT"; it has to run after both values have been read.
 */
using com.elroria.warlands.locale.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.locale.controller
{
	public class ComposeLocaleCodeCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }


		public override void Execute()
		{
			LocaleModel.LocaleCode = ComposeLanguageLocaleCode();
		}


		private string ComposeLanguageLocaleCode()
		{
			string localeCode = LocaleModel.DeviceLanguageCode + "_" + LocaleModel.DeviceCountryCode;
			return localeCode;
		}
	}
}
