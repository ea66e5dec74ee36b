using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;

namespace com.elroria.warlands.messages.controller
{
	/// <summary>
	/// Receives the server's confirmation of deleted mails (one from the report dialog or several
	/// from the list): they leave the messages model and the list dialog hides their rows.
	/// </summary>
	public class DeleteMailsNetworkResponseCommand : AGameServerMessageCommand<ResponseDeleteMailNetwork>
	{
		[Inject]
		public MessagesModel MessagesModel { private get; set; }

		[Inject]
		public MessagesDeletedSignal MessagesDeletedSignal { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.DeletedMailIds.Count == 0)
			{
				return;
			}

			MessagesModel.RemoveMessages(MessageObject.DeletedMailIds);
			MessagesDeletedSignal.Dispatch(MessageObject.DeletedMailIds);
		}
	}
}
