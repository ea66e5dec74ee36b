/*
 * Stores the plugin's ISO 639 language code as the device language, which also sets the current
 * language.
 */
using com.elroria.warlands.locale.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.locale.controller.ios
{
	public class ReadLanguageIosCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }


		public override void Execute()
		{
			LocaleModel.DeviceLanguageCode = IOSLanguageDetectionPlugin.GetISO639LanguageCode();
		}
	}
}
