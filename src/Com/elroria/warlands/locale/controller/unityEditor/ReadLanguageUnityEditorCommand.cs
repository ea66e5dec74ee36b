/*
 * Sets the device language from the thread culture's two-letter code, falling back to the
 * installed UI culture when that code is empty.
 */
using com.elroria.warlands.locale.model;
using System.Threading;
using System.Globalization;
using strange.extensions.command.impl;

namespace com.elroria.warlands.locale.controller.unityEditor
{
	public class ReadLanguageUnityEditorCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }


		public override void Execute()
		{
			string languageCode = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

			if (string.IsNullOrEmpty(languageCode))
			{
				languageCode = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
			}
			// .NET's invariant culture reports "iv" as its two-letter name, which is not a real
			// language code.
			if (languageCode == "iv") // fix incorrect LanguageCode "iv" in unity editor
			{
				languageCode = "en";
			}
			LocaleModel.DeviceLanguageCode = languageCode;
		}
	}
}
