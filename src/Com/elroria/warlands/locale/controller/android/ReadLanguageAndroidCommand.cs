/*
 * Stores the Android bridge's language in the model; through LocaleModel's setter this also resets
 * CurrentLanguageCode to the same value.
 */
using com.elroria.warlands.locale.model;
using com.elroria.warlands.utils.android;
using strange.extensions.command.impl;

namespace com.elroria.warlands.locale.controller.android
{
	public class ReadLanguageAndroidCommand : Command
	{
		[Inject]
		public ILocaleModel LocaleModel { private get; set; }

		[Inject]
		public AndroidNativeSdkBridge AndroidNativeSdkBridge { private get; set; }


		public override void Execute()
		{
			LocaleModel.DeviceLanguageCode = AndroidNativeSdkBridge.GetLanguage();
		}
	}
}
