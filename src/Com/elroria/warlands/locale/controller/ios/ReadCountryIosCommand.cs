/*
 * Stores the plugin's ISO 3166 country code as the device country, which also sets the current
 * country.
 */
using com.elroria.warlands.locale.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.locale.controller.ios
{
	public class ReadCountryIosCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }


		public override void Execute()
		{
			LocaleModel.DeviceCountryCode = IOSLanguageDetectionPlugin.GetISO3166CountryCode();
		}
	}
}
