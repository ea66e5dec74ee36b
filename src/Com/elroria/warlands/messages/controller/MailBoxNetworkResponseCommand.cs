/*
 * Turns the server's mail box reply into stored mails. It checks the status and then builds one
 * message per mail. A plain or outpost message is created for the mail's type and given the common
 * fields. A battle report is then replaced by the parser's header result, and an outpost mail
 * reads extra data from its header. Each finished message goes into the model under its box. After
 * the whole list is stored, a single update signal tells the dialogs to redraw.
 */
using System;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.messages.battleReports.parsing;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.signal;
using com.elroria.warlands.messages.vo;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.utils.json;
using Gen.Com.Elroria.Warlands.Base.Data.Player.Mail;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
using Newtonsoft.Json.Linq;
using DataMailTypeType = Gen.Com.Elroria.Warlands.Base.Constant.DataMailTypeNetwork.DataMailTypeType;

namespace com.elroria.warlands.messages.controller
{
	/// <summary>
	/// Receives the player's mail boxes: each mail is stored in the messages model in its box (a
	/// battle report as the parser reads its header, an outpost mail with the data of its
	/// header), then the dialogs are told that the mails changed.
	/// </summary>
	public class MailBoxNetworkResponseCommand : AGameServerMessageCommand<ResponseMailBoxNetwork>
	{
		[Inject]
		public MessagesModel MessagesModel { private get; set; }

		[Inject]
		public MessagesUpdatedSignal MessagesUpdatedSignal { private get; set; }

		[Inject]
		public IBattleReportParser BattleReportParser { private get; set; }

		[Inject]
		public ITerrainDataModelReader TerrainDataModel { private get; set; }

		public override void HandleResponse()
		{
			// A failed reply changes nothing and sends no update signal.
			if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				return;
			}

			for (int i = 0; i < MessageObject.Mails.Count; i++)
			{
				DataMailNetwork mail = MessageObject.Mails[i];
				MessageVO message = CreateMessage(mail.Type.Value);
				message.MailId = mail.MailId;
				message.SenderId = mail.SenderId;
				message.SenderName = mail.SenderName;
				message.Type = mail.Type.Value;
				message.Header = mail.Header;
				message.IsRead = mail.IsRead;
				// The age is in seconds of server time and is clamped at zero. For example,
				// ServerTime 1000 and SendTimeStamp 940 give 60 s, while a stamp of 1005 gives 0
				// rather than a negative span.
				message.TimeSinceSent = TimeSpan.FromSeconds(Math.Max(0, MessageObject.ServerTime - mail.SendTimeStamp));

				if (message.Type == DataMailTypeType.BATTLE_REPORT)
				{
					// The parser returns a separate object, and it replaces the plain message.
					// Type and age are copied onto it because the model filters by Type and the
					// list rows show the age.
					MessageVO report = BattleReportParser.ParseHeader(message);
					if (report == null)
					{
						// A header the parser cannot read drops this mail: it is never added to
						// the model.
						continue;
					}
					report.Type = message.Type;
					report.TimeSinceSent = message.TimeSinceSent;
					message = report;
				}
				else if (message.Type == DataMailTypeType.OUTPOST)
				{
					// CreateMessage built an OutpostMessageVO for this type, so the cast holds.
					ReadOutpostData((OutpostMessageVO)message);
				}

				// A mail id the model knows already is replaced in place, so asking for the boxes
				// again adds no duplicates.
				MessagesModel.AddMessage(mail.BoxType.Value, message);
			}

			// Sent once after the loop, even when the reply held no mails.
			MessagesUpdatedSignal.Dispatch();
		}

		private static MessageVO CreateMessage(DataMailTypeType type)
		{
			return type == DataMailTypeType.OUTPOST ? new OutpostMessageVO() : new MessageVO();
		}

		/// <summary>
		/// The outpost's data comes as a JSON object in the header (keys in
		/// OutpostMessageConstants); a header that is no such object leaves the defaults.
		/// </summary>
		private void ReadOutpostData(OutpostMessageVO outpost)
		{
			JObject data;
			try
			{
				// Text that is not a JSON object throws here, and the outpost then keeps all its
				// default values.
				data = JObject.Parse(outpost.Header);
			}
			catch (Exception)
			{
				return;
			}

			OutpostMessageType type;
			// The match ignores case. A value that names no OutpostMessageType leaves MessageType
			// unchanged.
			if (Enum.TryParse(JsonTools.GetOptionalString(data, OutpostMessageConstants.TypeKey), true, out type))
			{
				outpost.MessageType = type;
			}
			outpost.FinalLoot = JsonTools.GetOptionalInteger(data, OutpostMessageConstants.FinalLootKey);
			outpost.Production = JsonTools.GetOptionalInteger(data, OutpostMessageConstants.ProductionKey);
			outpost.Time = JsonTools.GetOptionalInteger(data, OutpostMessageConstants.TimeKey);
			outpost.ResourceXMLID = JsonTools.GetOptionalInteger(data, OutpostMessageConstants.ResourceXMLIDKey);
			outpost.PositionMapID = JsonTools.GetOptionalInteger(data, OutpostMessageConstants.PositionMapIDKey);
			outpost.Tier = JsonTools.GetOptionalInteger(data, OutpostMessageConstants.OutpostTierKey);
			outpost.EnemyName = JsonTools.GetOptionalString(data, OutpostMessageConstants.EnemyName);
			// The header gives the position as separate X and Y values, which the terrain model
			// converts into a game position.
			outpost.GamePosition = TerrainDataModel.ConvertToGamePosition(new IntVector2(
				JsonTools.GetOptionalInteger(data, OutpostMessageConstants.PositionXKey),
				JsonTools.GetOptionalInteger(data, OutpostMessageConstants.PositionYKey)));
		}
	}
}
