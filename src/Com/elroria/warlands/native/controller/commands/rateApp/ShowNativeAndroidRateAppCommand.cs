/*
 * Shows the Android review request immediately with the injected VO's title and message, and
 * passes false as the third argument.
 */
using strange.extensions.command.impl;

namespace com.elroria.warlands.native.controller.commands.rateApp
{
	public class ShowNativeAndroidRateAppCommand : Command
	{
		[Inject]
		public NativeRateAppVO VO { private get; set; }

		public override void Execute()
		{
			EtceteraAndroid.askForReviewNow(VO.Title, VO.Message, false);
		}
	}
}
