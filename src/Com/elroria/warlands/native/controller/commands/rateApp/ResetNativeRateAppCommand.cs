/*
 * Command that calls the EtceteraAndroid plugin's resetAskForReview when it executes.
 */
using strange.extensions.command.impl;

namespace com.elroria.warlands.native.controller.commands.rateApp
{
	public class ResetNativeRateAppCommand : Command
	{
		public override void Execute()
		{
			EtceteraAndroid.resetAskForReview();
		}
	}
}
