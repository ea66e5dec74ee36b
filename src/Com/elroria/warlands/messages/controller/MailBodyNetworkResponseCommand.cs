using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.messages.battleReports.parsing;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.signal;
using com.elroria.warlands.messages.vo;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;

namespace com.elroria.warlands.messages.controller
{
	/// <summary>
	/// Receives the body of a mail that the read or battle report dialog asked for: the stored
	/// mail gets it (a battle report is read into its teams, loot and site) and counts as read;
	/// the dialogs then draw it.
	/// </summary>
	public class MailBodyNetworkResponseCommand : AGameServerMessageCommand<ResponseMailBodyNetwork>
	{
		[Inject]
		public MessagesModel MessagesModel { private get; set; }

		[Inject]
		public MessagesUpdatedSignal MessagesUpdatedSignal { private get; set; }

		[Inject]
		public IBattleReportParser BattleReportParser { private get; set; }

		public override void HandleResponse()
		{
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.Mail == null)
			{
				return;
			}

			MessageVO message = MessagesModel.GetMessage(MessageObject.Mail.MailId);
			if (message == null)
			{
				return;
			}

			message.Body = MessageObject.Mail.Body;
			message.IsRead = true;
			if (message.Type == DataMailTypeType.BATTLE_REPORT)
			{
				BattleReportParser.ParseBody(message);
			}
			MessagesModel.UpdateMessage(message);

			MessagesUpdatedSignal.Dispatch();
		}
	}
}
