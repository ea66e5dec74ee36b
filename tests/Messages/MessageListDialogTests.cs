/*
 * Starts the real game context and feeds it server replies; BattleReportDialogTests reuses Ok,
 * Mail, StartProgram and Reply. StartProgram resets the engine loop, attaches the game context
 * view to a new root object, runs two frames and returns the context's injection binder. Reply
 * serializes a reply with its generated static Serialize method and dispatches the bytes on the
 * client response signal as a binary server command, the same route a network message takes. Each
 * test starts the program, replies, opens the list view under the root, compares the shown mail
 * ids and resets the engine loop in finally.
 */
using System.Linq;
using com.elroria.warlands.messages;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.messages.view;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.startup;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Player.Mail;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Messages
{
	/// <summary>
	/// The mailbox in the started program: the mail box reply fills the messages model, the list
	/// dialog shows the inbox's mails and filters them, a deleted mails reply hides their rows.
	/// </summary>
	public class MessageListDialogTests
	{
		internal static DataStatusCodeNetwork Ok()
		{
			return new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK };
		}

		/// <summary>
		/// Every mail is sent at time 100; with a server time of 160 in the reply this gives the 60
		/// seconds checked in the first test.
		/// </summary>
		internal static DataMailNetwork Mail(int id, DataMailTypeNetwork.DataMailTypeType type, DataMailBoxTypeNetwork.DataMailBoxTypeType box, string sender, string header)
		{
			return new DataMailNetwork
			{
				MailId = id, SenderName = sender, Header = header, SendTimeStamp = 100,
				Type = new DataMailTypeNetwork { Value = type }, BoxType = new DataMailBoxTypeNetwork { Value = box }
			};
		}

		internal static IInjectionBinder StartProgram(out GameObject root)
		{
			// Resetting first starts each program from an empty engine loop, whatever an earlier
			// test left behind.
			EngineLoop.Reset();
			root = new GameObject("GameStrangeContextView");
			var contextView = root.AddComponent<GameStrangeContextView>();
			// Two frames run before the binder is read; the cast expects the context view to have
			// made a SingleContextSignalCommandMediationContext.
			EngineLoop.RunFrames(2);
			return ((SingleContextSignalCommandMediationContext)contextView.context).InjectionBinder;
		}

		internal static void Reply(IInjectionBinder binder, DataMobileCommandType command, IProtoBuf reply)
		{
			var bytes = new System.IO.MemoryStream();
			// The Serialize method is looked up by its (Stream, reply type) signature and invoked
			// with a null target, as a static method.
			reply.GetType().GetMethod("Serialize", new[] { typeof(System.IO.Stream), reply.GetType() }).Invoke(null, new object[] { bytes, reply });
			// The command id is the int value of the enum, and the payload is the bytes written
			// above.
			binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)command, bytes.ToArray()));
		}

		private static MessageListDialogView OpenList(IInjectionBinder binder, GameObject root)
		{
			// The view is put under the program root, its fields are filled, and one frame runs
			// before Show.
			var view = new GameObject("MessageListTab").AddComponent<MessageListDialogView>();
			view.transform.SetParent(root.transform, false);
			SerializedFields.Fill(view);
			EngineLoop.RunFrame();
			view.Show();
			return view;
		}

		private static int[] ShownRows(MessageListDialogView view)
		{
			// Items with MailId 0 are not counted; the rest are ordered by sibling index, so the
			// result follows the order in the list rather than the search order.
			return view.GetComponentsInChildren<MessageItemComponent>().Where(item => item.MailId != 0)
				.OrderBy(item => item.transform.GetSiblingIndex()).Select(item => item.MailId).ToArray();
		}

		[Fact]
		public void TheListShowsTheInboxMailsOfTheMailBoxReplyAndFiltersThemByType()
		{
			IInjectionBinder binder = StartProgram(out GameObject root);
			try
			{
				var reply = new ResponseMailBoxNetwork { StatusCode = Ok(), ServerTime = 160 };
				reply.Mails = new System.Collections.Generic.List<DataMailNetwork>
				{
					Mail(11, DataMailTypeNetwork.DataMailTypeType.PLAYER, DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN, "Ada", "Hello"),
					Mail(12, DataMailTypeNetwork.DataMailTypeType.SYSTEM, DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN, "", "News"),
					Mail(13, DataMailTypeNetwork.DataMailTypeType.OUTPOST, DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT, "",
						"{\"TY\": \"LOST\", \"N\": \"Foe\", \"F\": 300, \"OT\": 2}"),
				};
				Reply(binder, DataMobileCommandType.MailBox, reply);

				var model = binder.GetInstance<MessagesModel>();
				// Server time 160 minus send time 100 gives 60 seconds.
				Assert.Equal(60, model.GetMessage(11).TimeSinceSent.TotalSeconds);
				// An outpost mail's data comes from its header.
				var outpost = Assert.IsType<OutpostMessageVO>(model.GetMessage(13));
				Assert.Equal(OutpostMessageType.Lost, outpost.MessageType);
				Assert.Equal("Foe", outpost.EnemyName);
				Assert.Equal(300, outpost.FinalLoot);

				MessageListDialogView view = OpenList(binder, root);
				// Only the two BOX_TYPE_IN mails are listed; mail 13 is in the battle report box
				// and does not appear.
				Assert.Equal(new[] { 11, 12 }, ShownRows(view));

				// All -> Player: only the player's mail stays.
				view.UI_OnNextFilter();
				Assert.Equal(new[] { 11 }, ShownRows(view));
			}
			finally
			{
				EngineLoop.Reset();
			}
		}

		[Fact]
		public void ADeletedMailsReplyHidesTheRowsAndDropsTheMails()
		{
			IInjectionBinder binder = StartProgram(out GameObject root);
			try
			{
				var reply = new ResponseMailBoxNetwork { StatusCode = Ok() };
				reply.Mails = new System.Collections.Generic.List<DataMailNetwork>
				{
					Mail(21, DataMailTypeNetwork.DataMailTypeType.PLAYER, DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN, "Ada", "a"),
					Mail(22, DataMailTypeNetwork.DataMailTypeType.PLAYER, DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN, "Bo", "b"),
				};
				Reply(binder, DataMobileCommandType.MailBox, reply);
				MessageListDialogView view = OpenList(binder, root);

				// A refused deletion changes nothing.
				var refused = new ResponseDeleteMailNetwork { StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.ERROR_ACCESS_DENIED } };
				refused.DeletedMailIds = new System.Collections.Generic.List<int> { 21 };
				Reply(binder, DataMobileCommandType.DeleteMails, refused);
				Assert.Equal(new[] { 21, 22 }, ShownRows(view));

				var deleted = new ResponseDeleteMailNetwork { StatusCode = Ok() };
				deleted.DeletedMailIds = new System.Collections.Generic.List<int> { 21 };
				// With an OK status, mail 21 disappears from the list, from the model and from the
				// filtered inbox.
				Reply(binder, DataMobileCommandType.DeleteMails, deleted);

				Assert.Equal(new[] { 22 }, ShownRows(view));
				Assert.Null(binder.GetInstance<MessagesModel>().GetMessage(21));
				// The filtered inbox is compared as ids, so only 22 is left.
				Assert.Equal(new[] { 22 }, binder.GetInstance<MessagesModel>().GetFilteredMessages(DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN));
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
