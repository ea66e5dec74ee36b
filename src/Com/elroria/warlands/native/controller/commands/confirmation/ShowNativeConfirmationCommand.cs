using strange.extensions.command.impl;

namespace com.elroria.warlands.native.controller.commands.confirmation
{
	/// <summary>
	/// Shows a native confirm dialog. There is no native window on this host: the dialog is
	/// written to the log and answered at once with its first button, the confirm button.
	/// </summary>
	public class ShowNativeConfirmationCommand : Command
	{
		[Inject]
		public NativeConfirmationVO VO { private get; set; }

		public override void Execute()
		{
			UnityEngine.Debug.Log("Native confirmation (" + VO.ConfirmationType + "): " + VO.Title + " - " + VO.Message + " [" + VO.ConfirmButtonText + "]");
			if (VO.OnConfirm != null)
			{
				VO.OnConfirm();
			}
		}
	}
}
