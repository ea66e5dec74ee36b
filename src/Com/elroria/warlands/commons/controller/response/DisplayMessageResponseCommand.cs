using System.Collections.Generic;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic;

namespace com.elroria.warlands.commons.controller.response
{
	/// <summary>
	/// Shows a message the server sends to the player in a confirmation dialog with one closing
	/// button.
	/// </summary>
	public class DisplayMessageResponseCommand : AGameServerMessageCommand<ResponseDisplayMessageNetwork>
	{
		public override void HandleResponse()
		{
			if (string.IsNullOrEmpty(MessageObject.Message))
			{
				return;
			}
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "DisplayMessage"),
				new ConfirmationDialogVO(string.Empty, MessageObject.Message,
					new List<ConfirmationDialogButtonVO> { new ConfirmationDialogButtonVO("OK", null, true) })), DialogPriority.Enqueue);
		}
	}
}
