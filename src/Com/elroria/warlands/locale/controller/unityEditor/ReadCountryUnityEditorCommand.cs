/*
 * Takes the device country from the editor's UI culture name, falling back to the installed UI
 * culture and then to "en".
 */
using com.elroria.warlands.locale.model;
using System.Threading;
using System.Globalization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.locale.controller.unityEditor
{
	public class ReadCountryUnityEditorCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }


		public override void Execute()
		{
			string localeCode = Thread.CurrentThread.CurrentUICulture.Name;
			if (string.IsNullOrEmpty(localeCode))
			{
				localeCode = CultureInfo.InstalledUICulture.Name;
			}
			if (string.IsNullOrEmpty(localeCode))
			{
				localeCode = "en";
			}
			string[] splittedLocaleCode = localeCode.Split(new[] { '-' });
			// "en-GB" gives GB. A name with no hyphen, including the "en" fallback, sets en and
			// US, replacing the language that the editor sequence read just before this command.
			if (splittedLocaleCode.Length >= 2)
			{
				LocaleModel.DeviceCountryCode = splittedLocaleCode[1];
			}
			else
			{
				LocaleModel.DeviceLanguageCode = "en";
				LocaleModel.DeviceCountryCode = "US";
			}
		}
	}
}
