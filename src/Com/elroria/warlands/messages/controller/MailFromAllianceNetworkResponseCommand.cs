using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;

namespace com.elroria.warlands.messages.controller
{
	/// <summary>
	/// Ends the lock that the write dialog raised for sending a mail to the own alliance's members;
	/// a sent mail closes the write dialog, a refused one leaves it open with its text.
	/// </summary>
	public class MailFromAllianceNetworkResponseCommand : AGameServerMessageCommand<ResponseMailFromAllianceNetwork>
	{
		[Inject]
		public CustomLockSignal CustomLockSignal { private get; set; }

		[Inject]
		public CloseDialogSignal CloseDialogSignal { private get; set; }

		public override void HandleResponse()
		{
			CustomLockSignal.Dispatch(CustomLockReason.MessageWrite, "MessageWrite", false);
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				CloseDialogSignal.Dispatch(new ScreenIdentifier(DialogConstants.MessageCreateDialog, "Default"));
			}
		}
	}
}
