/*
 * Starts the game in the castle against the test server's player and checks that the state
 * delivered at login reaches the models and views: the area's buildings, the player's values,
 * heroes, alliance, mail, quests, time missions, offers and events. Cheats typed into the console
 * then change that state, and the tests wait for the server's replies to show up. Two tests cover
 * failures: a reply whose listener throws, and a second login on another socket. Each test opens
 * its own GameSession and disposes it at the end.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroCave.view;
using com.elroria.warlands.gameplay.hud.view.TopBarPanel;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.military.controller.signals;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.gameplay.military.vos;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using com.elroria.warlands.gameplay.timeMissions;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling.controller;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.utils.helpers;
using Com.Quabeto.Core.Protocol.Player;
using Core.Net;
using GameServerStub;
using Gen.Com.Elroria.Warlands.Base.Data.Constant;
using Gen.Com.Elroria.Warlands.Protocol.Event;
using Gen.Protocol;
using Opencoding.Console;
using Tests.Player;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Data
{
	/// <summary>
	/// The started program against the stand-in's player (stubs/GameServer/GameServerStandIn.Player.cs)
	/// with the balancing data of src/Resources/ItemsXml.json.
	/// </summary>
	public class PlayerStateTests
	{
		[Fact]
		public void TheCastleShowsTheBuildingsOfTheAreaReply()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = game.Get<IGameEntityModelReader>().OwnActiveArea;
				List<BuildingVO> buildings = area.GetConstructions(ConstructionType.Building);
				// Keep and wall are checked separately from these eight buildings.
				Assert.Equal(8, buildings.Count);
				Assert.NotNull(area.KeepVO);
				Assert.NotNull(area.WallVO);
				// The two expansions open the second sector; the treasury stands at (1, 1) on it.
				Assert.True(area.IsExplored(19, 9));
				// Column 20 lies beyond the explored sectors even though row 9 of column 19 lies
				// inside them.
				Assert.False(area.IsExplored(20, 0));
				BuildingVO treasury = buildings.Find(b => b.Name == "treasury");
				Assert.Equal(new IntVector2(1, 1), treasury.Coordinates);

				var manager = Object.FindObjectOfType<BuildingLocationGOManager>();
				// Building objects appear in later frames, so the test waits until every building
				// has its GameObject before placing another.
				game.RunUntil(() => buildings.TrueForAll(b => manager.GetBuildingToId(b.ID) != null));

				// A placed building comes back as the area's building update and joins the castle.
				game.Type("PlaceBuilding 102200040 10 5");
				// The count goes from the 8 checked above to 9 only after the server's building
				// update has arrived.
				game.RunUntil(() => area.GetConstructions(ConstructionType.Building).Count == 9);
				// The building is found by the coordinates typed in the cheat line, and its name
				// shows which building the id resolved to.
				BuildingVO farm = area.GetConstructions(ConstructionType.Building).Find(b => b.Coordinates.x == 10 && b.Coordinates.y == 5);
				Assert.Equal("farm", farm.Name);
			}
		}

		[Fact]
		public void ThePlayersValuesHeroesAndAllianceReachTheirPanels()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				IGameEntityModelReader entities = game.Get<IGameEntityModelReader>();
				PlayerEntity player = entities.OwnPlayer;
				Assert.Equal(1, player.PlayerData.PlayerId);
				Assert.Equal(1, player.GetLevel());
				Assert.Equal(500, player.GetCurrentGems());
				Assert.Equal(800, entities.OwnActiveArea.GetIntValue((int)ResourceType.Stone));
				// The player owns exactly one area, and it is the active one.
				Assert.Equal(new List<int> { entities.OwnActiveArea.GameEntityToken.EntityId }, player.AreaIds);

				// The top panel shows the honour when it opens, and each change of the inventory.
				Text honor = ScreenTestHelper.Field<Text>(Object.FindObjectOfType<PlayerTopPanelView>(), "honorText");
				Assert.Equal("20", honor.text);
				game.Type("AddHonor 100");
				// The honour goes from 20 to 120 only after the server answers the cheat, so the
				// test waits for the text to change rather than asserting at once.
				game.RunUntil(() => honor.text == "120");

				List<HeroEntity> heroes = entities.OwnHeroes;
				Assert.Equal(2, heroes.Count);
				// With at least this many heroes, the cave panel's unlock minimum is met.
				Assert.True(heroes.Count >= Object.FindObjectOfType<HeroCavePanelView>().MinimumAmountOfHeroesForCaveUnlock);
				Assert.Equal(10, heroes[0].UnitCount(100100004));

				// Alliance and ally ids are offsets plus 1, and the player's parent must be the
				// very same alliance object.
				Assert.Equal(GameServerStandIn.AllianceIdOffset + 1, entities.OwnAlliance.GameEntityToken.EntityId);
				Assert.Same(entities.OwnAlliance, player.Parent);
				Assert.NotNull(entities.GetPlayer(GameServerStandIn.AllyIdOffset + 1));
			}
		}

		[Fact]
		public void LoginBringsTheMailQuestTimeMissionOfferAndEvent()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// Exactly one message is in the inbox.
				Assert.Single(game.Get<MessagesModel>().GetFilteredMessages(DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_IN));
				Assert.NotNull(game.Get<QuestModel>().GetQuest(GameServerStandIn.BuildFarmQuest));
				Assert.Equal(2, game.Get<TimeMissionsModel>().CountTimeMissionsByCategory(TimeMissionCategory.Daily));
				Assert.Equal(1, game.Get<PrivateOfferModel>().Count);
				Assert.NotNull(game.Get<SpecialEventModel>()[DataSpecialEventNetwork.DataSpecialEventType.POINTS_EVENT_DAILY]);
			}
		}

		[Fact]
		public void TroopsAddUnitsThatTheMilitaryListShowsAndAWrongWordIsRefused()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AreaEntity area = game.Get<IGameEntityModelReader>().OwnActiveArea;
				game.Type("Troops 104100010 10 -1 -2");
				// The test waits for the area's swordsman count to reach 40 after the cheat's
				// reply.
				game.RunUntil(() => area.GetIntValue(GameServerStandIn.Swordsman) == 40);

				MilitaryProductionVO listed = null;
				game.Get<MilitaryRecruitingItemVOsCreatedSignal>().AddListener((kingdom, vo) => listed = vo);
				// The listener keeps the last VO created by the update, which must hold one item
				// with the same 40 units.
				game.Get<UpdateAllMilitaryItemsSignal>().Dispatch(KingdomType.MainKingdom, MilitaryType.Soldier, MilitaryProductionType.Recruiting);
				Assert.Equal(40, Assert.Single(listed.ItemVOs).CurrentAmount);

				// Clearing the console ensures that any usage line found comes from the next
				// command only.
				DebugConsole.Instance.Clear();
				// The word "ten" is not a number, so the cheat is refused with its usage text and
				// the count stays at 40.
				game.Type("Troops 104100010 ten -1 -2");
				Assert.Contains(DebugConsole.Instance.Lines, line => line.Contains("Usage: Troops"));
				Assert.Equal(40, area.GetIntValue(GameServerStandIn.Swordsman));
			}
		}

		[Fact]
		public void AReplyWhoseCommandThrowsLeavesTheRepliesAfterItInItsBatch()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// CompleteQuest is answered by a quest update and then the cheat's reply.
				game.Get<QuestUpdateSignal>().AddListener(() => throw new System.InvalidOperationException("quest listener fails"));
				game.Type("CompleteQuest " + GameServerStandIn.BuildFarmQuest);
				// The cheat's reply comes after the quest update, so logging it shows that the
				// batch went on after the exception.
				game.RunUntil(() => game.Logged("Server reply 36 (ResponseCheatNetwork)"));
				Assert.True(game.Logged("InvalidOperationException: quest listener fails"));
			}
		}

		[Fact]
		public void ASecondLoginLogsTheFirstOutAndAnUnhandledCoreRequestIsAnswered()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("FBAcceptToken abc");
				// The test waits for the server to log the request, then for the message lock of
				// the invite-code request to clear.
				game.RunUntil(() => game.ServerLogged("request 1019"));
				game.RunUntil(() => !game.Get<LockSystemModel>().ContainsCustomLock(ASendServerMessageCommand.MessageLockReason, ASendServerMessageCommand.MessageLockKey((int)WLMobileCoreCommand.SetInviteCode)));

				var prefs = game.Get<AccountPrefsController>();
				// A second socket logs in to the same server port with the account's stored mail
				// and password.
				using (var other = new SocketService())
				{
					other.Connect("127.0.0.1", game.Server.Port);
					other.Send(new BinaryServerCommand((int)WLMobileCoreCommand.Login, new LoginRequestMsg
					{
						NameOrMail = prefs.GetZoneString(PreferenceKey.AccountEmail),
						Password = prefs.GetZoneString(PreferenceKey.AccountPassword),
						Language = "en"
					}.ToBytes()));
					// The second socket is not part of the game's frame loop, so each frame pumps
					// it until the game logs its forced disconnect.
					game.RunUntil(() =>
					{
						other.OnFrameUpdate(0.03f);
						return game.Logged("ServerForcedDisconnectCommand");
					});
				}
				Assert.True(game.ServerLogged("logged out the first connection of player 1"));
			}
		}
	}
}
