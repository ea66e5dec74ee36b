/*
 * Takes one battle report through the started program: the program is started with
 * MessageListDialogTests.StartProgram, an own player with area 1 is registered, and a mail box
 * reply and then a mail body reply for mail 31 are dispatched the way a network message would be.
 * The message stored in the messages model is checked as a read report the reader lost. A report
 * dialog view is then given generated children and set up with that report, and the texts under
 * its parts are checked. The finally block resets the engine loop whether or not an assertion
 * fails.
 */
using System.Linq;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.callOuts;
using com.elroria.warlands.messages.battleReports.view;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Gen.Com.Elroria.Warlands.Base.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Constant;
using Gen.Com.Elroria.Warlands.Base.Data.Player.Mail;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Mail;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Messages
{
	/// <summary>
	/// A battle report in the started program: the mail box reply stores it as the parser reads
	/// its header, the mail body reply reads its teams and loot, and the report view shows it.
	/// </summary>
	public class BattleReportDialogTests
	{
		[Fact]
		public void TheReportViewShowsAReportParsedFromTheMailBoxAndBodyReplies()
		{
			IInjectionBinder binder = MessageListDialogTests.StartProgram(out GameObject root);
			try
			{
				// The own player with id 5 exists before the replies arrive; 5 is also the id of
				// the player named Me in the body's defending team.
				binder.GetInstance<GameEntityModel>().CreateOrGetGameEntity(new GameEntityCreationVO
				{
					Token = new GameEntityToken(5, DataEntityTypeClient.DataEntityTypeType.PLAYER),
					IsOwnEntity = true
				}, out _);
				// Area 1 matches the MapId of 1 in the mail header.
				binder.GetInstance<GameEntityModel>().OwnPlayer.AreaIds = new System.Collections.Generic.List<int> { 1 };
				var box = new ResponseMailBoxNetwork { StatusCode = MessageListDialogTests.Ok() };
				// The header gives winner 1 with the reader neither attacker nor supporter, so the
				// reader is on the defending side.
				box.Mails = new System.Collections.Generic.List<DataMailNetwork>
				{
					MessageListDialogTests.Mail(31, DataMailTypeNetwork.DataMailTypeType.BATTLE_REPORT, DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT, "",
						"{\"winner\": 1, \"isAttacker\": false, \"isSupporter\": false, \"isDestruction\": false, \"attackerName\": \"Foe\", "
						+ "\"defenderName\": \"Me\", \"mainAttName\": \"Foe\", \"mainDefName\": \"Me\", \"MapId\": 1}")
				};
				MessageListDialogTests.Reply(binder, DataMobileCommandType.MailBox, box);
				// Same mail id as the header mail; the body lists attacker 7 with main hero
				// Hector, defender 5 with a castle at health 40, and one loot entry of 75.
				var body = new ResponseMailBodyNetwork { StatusCode = MessageListDialogTests.Ok(), Mail = new DataMailBodyNetwork { MailId = 31,
					Body = "{\"att\": {\"fac_id\": 1, \"p\": {\"7\": {\"lvl\": 4, \"name\": \"Foe\", \"heroes\": {\"70\": {\"lvl\": 2, \"name\": \"Hector\", \"main\": true}}}}}, "
						+ "\"def\": {\"fac_id\": 2, \"p\": {\"5\": {\"lvl\": 3, \"name\": \"Me\"}}, \"castle\": {\"health\": 40}}, \"loot\": {\"101100000\": 75}}" } };
				MessageListDialogTests.Reply(binder, DataMobileCommandType.MailBody, body);

				// IsType shows that the battle report mail type was stored as a BattleReportVO and
				// not as a plain message.
				var report = Assert.IsType<BattleReportVO>(binder.GetInstance<MessagesModel>().GetMessage(31));
				Assert.True(report.IsRead);
				// With winner 1 and the reader defending, the report counts as lost.
				Assert.False(report.IsWinner);

				// The sprite provider singleton exists before the view loads its assets.
				Singleton<SpriteProvider>.CreateInstance();
				var view = new GameObject("BattleReportDialog").AddComponent<BattleReportDialogView>();
				SerializedFields.Fill(view);
				// Every image under the view, inactive ones too, gets a TextIdCallOutComponent,
				// and each hero item gets an item list.
				view.GetComponentsInChildren<Image>(true).ToList().ForEach(image => image.gameObject.AddComponent<TextIdCallOutComponent>());
				view.GetComponentsInChildren<com.elroria.warlands.messages.battleReports.view.components.BattleReportDetailHeroItemComponent>(true)
					.ToList().ForEach(hero => hero.gameObject.AddComponent<UIItemList>());
				view.LoadCreationAssets();
				// One engine frame runs between loading the assets and SetUp.
				EngineLoop.RunFrame();

				// 5 is the own player id registered above.
				view.SetUp(report, 5, true);

				// The reader defended: the attackers are on the left, the defenders with the castle on the right.
				Assert.Contains("Foe", Texts(view.LeftSummary));
				Assert.Contains("Me", Texts(view.RightSummary));
				// The detailed lists come from a private field read by reflection; index 0 holds
				// the attackers with their heroes, index 1 the defenders with the castle.
				UIItemList[] details = (UIItemList[])typeof(BattleReportDialogView).GetField("detailedReportLists", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
				Assert.Contains("Hector", Texts(details[0]));
				Assert.Contains("40", Texts(details[1]));
				// The loot amount is searched under the whole view, not under a single part.
				Assert.Contains("75", Texts(view));
			}
			finally
			{
				EngineLoop.Reset();
			}
		}

		private static string[] Texts(Component component)
		{
			// GetComponentsInChildren without includeInactive skips texts on inactive objects and
			// includes one on the component's own object.
			return component.GetComponentsInChildren<Text>().Select(text => text.text).ToArray();
		}
	}
}
