/*
 * Plays the social features as a user would: each test starts the game in the castle with
 * GameSession.StartInCastle, types host lines and steps frames. The lines are taps and text inputs
 * on named panels and dialogs, "back", and commands such as AddXP. The results are read from the
 * program's log or the server's log. Do and DoOnServer count the matching lines before typing and
 * then wait for one more, so a line logged earlier does not end the wait. The data used across
 * tests is the own alliance 3001 with two members, member 4001, the other alliance 3000 with its
 * player 7001, and the own player 1.
 */
using System.Linq;
using com.elroria.warlands.gameplay.alliance;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.chat.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.research;
using com.elroria.warlands.messages.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using Gen.Com.Elroria.Warlands.Base.Data.Constant;
using UnityEngine;
using Xunit;

namespace Tests.Social
{
	/// <summary>
	/// The alliance, chat, player, reputation, ranking and mail jobs as a user does them: the
	/// typed lines and taps of host/ in the started program, against the stand-in's answers.
	/// </summary>
	public class SocialTests
	{
		const string Alliance = "AllianceInfoDialog";

		/// <summary> A line typed into host/, then frames until the program logs the line's result (once more than before). </summary>
		static void Do(GameSession game, string line, string logged)
		{
			// The count is taken before the line is typed, so the awaited result must come from
			// this line and not from an earlier one.
			int before = Count(game.Log, logged);
			game.Type(line);
			game.RunUntil(() => Count(game.Log, logged) > before);
		}

		/// <summary> A line typed into host/, then frames until the stand-in logs its result (once more than before). </summary>
		static void DoOnServer(GameSession game, string line, string serverLogged)
		{
			// The same pattern as Do, but it waits on the server's log, for results that only the
			// server reports.
			int before = Count(game.ServerLog, serverLogged);
			game.Type(line);
			game.RunUntil(() => Count(game.ServerLog, serverLogged) > before);
		}

		static int Count(System.Collections.Generic.List<string> log, string text)
		{
			// Locks the log while scanning, since lines are appended to it while frames run. The
			// match is a substring test, so the text can be any part of a line.
			lock (log) return log.FindAll(line => line.Contains(text)).Count;
		}

		static void OpenOwnAlliance(GameSession game)
		{
			Do(game, "tap BottomMenuPanel Alliance", "showing AllianceInfoDialog/3001");
			// Waits for the members reply and for the model to hold both members, so that later
			// member taps find their entries.
			game.RunUntil(() => game.Logged("AllianceMembersInfoResponseCommand, status OK") && game.Get<AlliancesModel>().GetAlliance(3001).Members.Count == 2);
		}

		/// <summary> The management tab's leave button, confirmed: the player is in no alliance then. </summary>
		static void LeaveAlliance(GameSession game)
		{
			// The confirmation dialog has to be shown before its yes button can be tapped.
			Do(game, "tap AllianceInfoDialog leaveButton", "showing ConfirmationDialog/LeaveAlliance");
			Do(game, "tap ConfirmationDialog general_yes_button", "LeaveAllianceResponseCommand, status OK");
			// Waits until the own alliance is cleared in the entity model, not only until the
			// server reply is logged.
			game.RunUntil(() => game.Get<IGameEntityModelReader>().OwnAlliance == null);
		}

		[Fact]
		public void TheLeaderRenamesDescribesClosesOpensAndMailsTheAlliance()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				OpenOwnAlliance(game);
				Do(game, "tap AllianceInfoDialog Management", "AllianceInfoDialog/3001: tab 3 (Management)");
				// Text typed into the field is what the edit button then asks to confirm.
				game.Type("type AllianceInfoDialog nameInputField Oakshield");
				Do(game, "tap AllianceInfoDialog editNameButton", "showing ConfirmationDialog/changealliancename");
				DoOnServer(game, "tap ConfirmationDialog general_yes_button", "alliance rename to 'Oakshield': OK");
				// The server's OK is not enough, so the test waits until the alliance model holds
				// the new name.
				game.RunUntil(() => game.Get<AlliancesModel>().GetAlliance(3001).Name == "Oakshield");

				// The Management tab is tapped again so that its fields can be typed into once
				// more.
				game.Type("tap AllianceInfoDialog Management");
				game.Type("type AllianceInfoDialog nameInputField");
				Do(game, "tap AllianceInfoDialog editNameButton", "showing ConfirmationDialog/changealliancename");
				DoOnServer(game, "tap ConfirmationDialog general_yes_button", "alliance rename to '': INVALID_ALLIANCE_NAME");

				// The alliance object is kept, so the waits below read its description and open
				// state directly.
				AllianceVO alliance = game.Get<AlliancesModel>().GetAlliance(3001);
				game.Type("tap AllianceInfoDialog Management");
				game.Type("type AllianceInfoDialog descriptionInputField We build and we trade");
				game.Type("tap AllianceInfoDialog editDescriptionButton");
				game.RunUntil(() => alliance.Description == "We build and we trade");
				game.Type("tap AllianceInfoDialog closedAllianceToggle");
				// The closed and open toggles each change IsOpen, and each is waited for in turn.
				game.RunUntil(() => !alliance.IsOpen);
				game.Type("tap AllianceInfoDialog openAllianceToggle");
				game.RunUntil(() => alliance.IsOpen);

				Do(game, "tap AllianceInfoDialog massMailButton", "showing MessageCreateDialog/Default");
				game.Type("type MessageCreateDialog subjectInput Meeting");
				game.Type("type MessageCreateDialog bodyInput At the keep tonight");
				// The mass mail is sent to the alliance by name, so the server log names
				// 'Oakshield' from the rename above.
				DoOnServer(game, "tap MessageCreateDialog Send", "alliance mail from 1 to 'Oakshield': OK");
				// The mass mail reaches the sender too, as a member.
				game.RunUntil(() => game.Get<MessagesModel>().GetMessage(2) != null);
			}
		}

		[Fact]
		public void TheMemberListOpensAMembersProfileAndTheLeaderKicksHim()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				OpenOwnAlliance(game);
				// Member#2 is the second row of the list, and its profile is player 4001.
				Do(game, "tap AllianceInfoDialog Member#2", "showing PlayerInfoDialog/4001");
				// Back returns from the profile to the alliance dialog that opened it.
				Do(game, "back", "showing AllianceInfoDialog/3001");

				game.Type("tap AllianceInfoDialog managementButton");
				// The kick is confirmed by the server, then the member count drops from 2 to 1.
				DoOnServer(game, "tap AllianceInfoDialog Kick", "kick of 4001: OK");
				game.RunUntil(() => game.Get<AlliancesModel>().GetAlliance(3001).Members.Count == 1);
			}
		}

		[Fact]
		public void TheHelpListHelpsAMemberAndTheStorageDonates()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// A construction asks the alliance for help from its ring menu.
				var barracks = Tests.Castle.Castle.Building(game, "barracks");
				Tests.Castle.Castle.Select(game, barracks);
				Tests.Castle.Castle.Shown(game, "tap LocationRingMenuPanel Upgrade", "showing UpgradeDialog");
				// The barracks upgrade runs first, which gives the ring menu a running
				// construction to ask help for.
				Tests.Castle.Castle.Served(game, "tap UpgradeDialog Upgrade", "castle: upgraded building " + barracks.ID);
				// The building is selected again so that its ring menu shows once more.
				Tests.Castle.Castle.Select(game, barracks);
				Do(game, "tap LocationRingMenuPanel AllianceHelp", "AskForAllianceHelpResponseCommand, status OK");
				Assert.True(game.ServerLogged("help asked for 102200091 in area 1001: OK"));

				// The alliance panel counts the member's request and opens the help list.
				game.RunUntil(() => game.Logged("UpdateAllianceHelpsResponseCommand, status OK"));
				// The alliance help panel opens the alliance dialog directly on its Help tab, tab
				// 6.
				Do(game, "tap AllianceHelpPanel OnButtonClicked", "AllianceInfoDialog/3001: tab 6 (Help)");
				DoOnServer(game, "tap AllianceInfoDialog helpButton", "help 1 given by 1: OK");

				Do(game, "tap AllianceInfoDialog Storage", "AllianceInfoDialog/3001: tab 4 (Storage)");
				Do(game, "tap AllianceInfoDialog donationButton", "showing AllianceDonateDialog/Default");
				game.Type("type AllianceDonateDialog chosenAmountInputField 100");
				DoOnServer(game, "tap AllianceDonateDialog donateButton", "donation of 100 of 101100003: OK");
				// After the donation, the own alliance holds 100 of the donated item.
				game.RunUntil(() => game.Get<IGameEntityModelReader>().OwnAlliance.GetIntValue(101100003) == 100);
			}
		}

		[Fact]
		public void AResearchStartsIsSkippedAndAnotherFinishesAtOnce()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				OpenOwnAlliance(game);
				game.Type("tap AllianceInfoDialog Storage");
				Do(game, "tap AllianceInfoDialog donationButton", "showing AllianceDonateDialog/Default");
				game.Type("type AllianceDonateDialog chosenAmountInputField 100");
				// A donation of 100 is made before the research tab is used, and the server's OK
				// is checked on the next line.
				Do(game, "tap AllianceDonateDialog donateButton", "DonateToAllianceResponseCommand, status OK");
				Assert.True(game.ServerLogged("donation of 100 of 101100003: OK"));
				Do(game, "back", "showing AllianceInfoDialog/3001");

				var research = game.Get<ResearchModel>();
				Do(game, "tap AllianceInfoDialog Research", "AllianceInfoDialog/3001: tab 5 (Research)");
				Do(game, "tap AllianceInfoDialog ResearchItem#1", "showing ResearchUnlockedDialog/Default");
				// The left button starts the research, and the wait holds until an alliance
				// research is running.
				DoOnServer(game, "tap ResearchUnlockedDialog buttonLeft", "research 138100001 started: OK");
				game.RunUntil(() => research.IsResearchRunning(ResearchType.alliance));

				Do(game, "tap AllianceInfoDialog Research", "AllianceInfoDialog/3001: tab 5 (Research)");
				Do(game, "tap AllianceInfoDialog ResearchItem#1", "showing ResearchUnlockedDialog/Default");
				// The right button on the same running research skips it. The research then stops
				// and reaches level 1.
				DoOnServer(game, "tap ResearchUnlockedDialog buttonRight", "research 138100001 skipped: OK");
				game.RunUntil(() => !research.IsResearchRunning(ResearchType.alliance) && research.GetResearchByLevelXMLId(138100001).GetResearchLevel() == 1);

				Do(game, "tap AllianceInfoDialog Research", "AllianceInfoDialog/3001: tab 5 (Research)");
				Do(game, "tap AllianceInfoDialog ResearchItem#2", "showing ResearchUnlockedDialog/Default");
				// For a second research, with none running, the right button finishes it at once.
				DoOnServer(game, "tap ResearchUnlockedDialog buttonRight", "research 138100011 finished at once: OK");
				game.RunUntil(() => research.GetResearchByLevelXMLId(138100011).GetResearchLevel() == 1);
			}
		}

		[Fact]
		public void TheChatPostsAndShowsTheOnlineMembersAndHides()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// The stream panel must be showing before its chat button can be tapped.
				game.RunUntil(() => game.Logged("showing StreamPanel/Default"));
				Do(game, "tap StreamPanel OpenChat", "showing ExtendedChatPanel/Default");
				// Typing into the chat input sends the text, which the server logs after a colon.
				DoOnServer(game, "type ExtendedChatPanel chatInput Hello alliance", ": Hello alliance");
				DoOnServer(game, "type ExtendedChatPanel chatInput Who builds the farm?", ": Who builds the farm?");
				var chat = game.Get<ChatModel>();
				// The chat model must hold both posts, in order, with the second as the last
				// message.
				game.RunUntil(() => chat.ChatMessages.Count == 2 && chat.LastMessage.Text == "Who builds the farm?");

				int members = game.Log.FindAll(line => line.Contains("AllianceMembersInfoResponseCommand")).Count;
				game.Type("tap ExtendedChatPanel ShowPlayersOnlineButton");
				// Showing the online players asks again for the members, so one more members reply
				// is awaited.
				game.RunUntil(() => game.Log.FindAll(line => line.Contains("AllianceMembersInfoResponseCommand")).Count > members);
				Do(game, "tap ExtendedChatPanel HideButton", "closed ExtendedChatPanel/Default");
			}
		}

		[Fact]
		public void RankingsOpenAForeignAllianceAndAPlayerWhoIsInvitedAndWritten()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Do(game, "tap BottomMenuPanel Ranking", "GetPlayerRankingResponseCommand, status OK");
				Do(game, "tap RankingDialog Fear", "RankingDialog/Default: tab 4 (Ranking)");
				// The Alliances tab's answer is a separate request, awaited on the next line
				// before an entry is tapped.
				Do(game, "tap RankingDialog Alliances", "RankingDialog/Default: tab 1 (Ranking)");
				game.RunUntil(() => game.Logged("GetAllianceRankingResponseCommand, status OK"));
				// The other alliance leads, and opens on its overview for outsiders.
				Do(game, "tap RankingDialog Entry#1", "AllianceInfoDialog/3000: tab 1 (Members)");

				Do(game, "tap AllianceInfoDialog Member#1", "showing PlayerInfoDialog/7001");
				Do(game, "tap PlayerInfoDialog allianceInviteButton", "showing ConfirmationDialog/allianceInviteWasSent");
				Assert.True(game.ServerLogged("invite of 7001 to Stand-in Guard: OK"));
				Do(game, "tap ConfirmationDialog Close", "showing PlayerInfoDialog/7001");
				Do(game, "tap PlayerInfoDialog sendMessageButton", "showing MessageCreateDialog/Default");
				game.Type("type MessageCreateDialog bodyInput Join us");
				// After sending, the profile is shown again, and the server log shows the mail to
				// that player.
				Do(game, "tap MessageCreateDialog Send", "showing PlayerInfoDialog/7001");
				Assert.True(game.ServerLogged("mail from 1 to 'Ragna': OK"));
				// The profile's alliance link opens the foreign alliance, 3000.
				Do(game, "tap PlayerInfoDialog AllianceInfo", "showing AllianceInfoDialog/3000");
			}
		}

		[Fact]
		public void APlayerWithoutAllianceGetsTheTeaserThatLeadsToJoining()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				OpenOwnAlliance(game);
				game.Type("tap AllianceInfoDialog Management");
				LeaveAlliance(game);
				// Back closes the alliance dialog, so the time missions bubble can be tapped.
				Do(game, "back", "closed AllianceInfoDialog/3001");

				Do(game, "tap TimeMissionStatusPanel BubbleClicked", "showing TimeMissionDialog/Default");
				// Without an alliance, the alliance missions open the teaser rather than the
				// missions.
				Do(game, "tap TimeMissionDialog AllianceMissions", "showing AllianceTeaserDialog/Default");
				Do(game, "tap AllianceTeaserDialog JoinClick", "showing AllianceJoinDialog/Default");
			}
		}

		[Fact]
		public void APlainMemberWhoJoinedByInviteLeavesTheAlliance()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				OpenOwnAlliance(game);
				game.Type("tap AllianceInfoDialog Management");
				LeaveAlliance(game);
				Do(game, "back", "closed AllianceInfoDialog/3001");

				// This command creates a mail from alliance 3000. The next line waits for it to
				// arrive as message 2.
				game.Type("CreateMail 3000 \"Iron Wolves\" 1 me Invitation \"Join the wolves\" 2 0");
				game.RunUntil(() => game.Get<MessagesModel>().GetMessage(2) != null);
				Do(game, "tap BottomMenuPanel Messages", "MailBoxNetworkResponseCommand, status OK");
				Do(game, "tap MessagesDialog Read#2", "showing MessageReadDialog/Default");
				// Accepting the invitation joins alliance 3000, and the server confirms the join
				// for player 1.
				Do(game, "tap MessageReadDialog acceptAllianceInvButton", "AllianceInfoResponseCommand, status OK");
				Assert.True(game.ServerLogged("player 1 joins alliance 3000: OK"));
				Do(game, "back", "showing MessagesDialog/Default");
				// Two backs close the read dialog and then the mailbox.
				Do(game, "back", "closed MessagesDialog/Default");

				// Not the leader: the management tab offers him no more than leaving.
				Do(game, "tap BottomMenuPanel Alliance", "showing AllianceInfoDialog/3000");
				// The alliance button now opens alliance 3000, the alliance that was joined.
				Do(game, "tap AllianceInfoDialog Management", "AllianceInfoDialog/3000: tab 3 (Management)");
				LeaveAlliance(game);
			}
		}

		[Fact]
		public void ARankingEntryOpensItsProfileAgainAfterBack()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Do(game, "tap BottomMenuPanel Ranking", "GetPlayerRankingResponseCommand, status OK");
				// The second entry of the player ranking is player 4001.
				Do(game, "tap RankingDialog Entry#2", "showing PlayerInfoDialog/4001");
				// The ranking shown again asks for its rows again, which the hidden dialog had dropped.
				Do(game, "back", "GetPlayerRankingResponseCommand, status OK");
				Do(game, "tap RankingDialog Entry#2", "showing PlayerInfoDialog/4001");
			}
		}

		[Fact]
		public void ResourcesGoToAMembersCastleUpToTheRoomInItsStorage()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// The member Cedric's castle (area 5001) at 46,47, four tiles left and three rows up of the own castle.
				game.Type("tap BottomMenuPanel WorldMap");
				var scenes = game.Get<ISceneModelReader>();
				var castles = game.Get<CastleModel>();
				// Waits for the world map to be loaded, not still loading, and for castle 5001 to
				// be present before the screen is touched.
				game.RunUntil(() => scenes.ActiveScene == SceneEnum.Worldmap && !scenes.IsLoading
					&& castles.GetWorldObject(KingdomType.MainKingdom, 5001) != null);
				Do(game, "touch 514 426", "showing WorldMapRingMenuPanel");
				Do(game, "tap WorldMapRingMenuPanel AllianceTrading", "GetAllianceAreaInfoResponseCommand, status OK");
				// The server reports the room left in the member's storage before the trading rows
				// are read.
				Assert.True(game.ServerLogged("storage room of player 4001: 300 of 101100040, 4200 of 101100021"));
				var rows = Object.FindObjectOfType<AllianceTradingTabView>().ItemComponents.ToList();
				// The trading tab lists five resource rows.
				Assert.Equal(5, rows.Count);
				// Wood: the own 1000 are more than the 300 that his storage takes.
				Assert.Equal(300, rows[0].ItemVO.Capacity);

				game.Type("type AllianceTradingDialog amountSlider#1 1000");
				Do(game, "tap AllianceTradingDialog sendButton", "StartTradingResponseCommand, status OK");
				Assert.True(game.ServerLogged("trade from area 1001 to 5001 of 300 of 101100003: OK"));
				// Arrive now completes the trade, which the server logs as having arrived at area
				// 5001.
				DoOnServer(game, "tap AllianceTradingDialog arriveNowButton", "trade from area 1001 arrived at area 5001");
			}
		}

		[Fact]
		public void ThePlayerIsRenamedInItsDialogAndLevelsUp()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Do(game, "PlayerNameDialog", "showing PlayerNameDialog/Default");
				game.Type("type PlayerNameDialog nameInput Cedric");
				// The server rejects the name Cedric, so the dialog stays open for another try.
				DoOnServer(game, "tap PlayerNameDialog Confirm", "rename of player 1 to 'Cedric': INVALID_PLAYER_NAME");
				game.Type("type PlayerNameDialog nameInput Alice");
				// With Alice accepted, the dialog closes and the own player's name changes in the
				// model.
				Do(game, "tap PlayerNameDialog Confirm", "closed PlayerNameDialog/Default");
				Assert.Equal("Alice", game.Get<IGameEntityModelReader>().OwnPlayer.PlayerData.Name);

				// Adding 100 XP is enough for a level-up, which shows its dialog.
				Do(game, "AddXP 100", "showing PlayerLevelUpDialog/Default");
			}
		}

		[Fact]
		public void TheReputationDialogShowsItsTabsAndALostRankIsToasted()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Do(game, "tap PlayerTopPanel Honor", "ReputationDialog/Default: tab 0 (HonorTab)");
				Do(game, "tap ReputationDialog Fear", "ReputationDialog/Default: tab 1 (FearTab)");
				Do(game, "back", "closed ReputationDialog/Default");

				// Adding 100 honor logs a new value of 120.
				Do(game, "AddHonor 100", "is now 120");
				// Gaining honor shows no rank-lost toast. The rank decrease on the next line shows
				// one.
				Assert.False(game.Logged("Toast: reputation_honorLevelLost_desc"));
				Do(game, "DecreaseHonorRank", "Toast: reputation_honorLevelLost_desc");
			}
		}

		[Fact]
		public void MailIsListedReadRepliedAndDeletedAndSoIsABattleReport()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Do(game, "tap BottomMenuPanel Messages", "MailBoxNetworkResponseCommand, status OK");
				Do(game, "tap MessagesDialog Read#1", "MailBodyNetworkResponseCommand, status OK");
				Do(game, "tap MessageReadDialog replyButton", "showing MessageCreateDialog/Default");
				game.Type("type MessageCreateDialog bodyInput Thanks Cedric");
				Do(game, "tap MessageCreateDialog Send", "showing MessageReadDialog/Default");
				Assert.True(game.ServerLogged("mail from 1 to 'Cedric': OK"));
				Do(game, "tap MessageReadDialog deleteButton", "DeleteMailsNetworkResponseCommand, status OK");
				// The deleted mail, message 1, is waited for until it has left the model.
				game.RunUntil(() => game.Get<MessagesModel>().GetMessage(1) == null);
				Do(game, "back", "closed MessagesDialog/Default");

				// A battle report (box 1) reaches the mailbox; it opens from the reports' tab, its coordinates
				// open the world map on its tile, and it is deleted.
				game.Type("CreateMail 7001 Ragna 1 me {\"winner\":1,\"isAttacker\":true,\"attackerName\":\"Me\",\"defenderName\":\"Ragna\",\"MapId\":1} "
					+ "{\"att\":{\"p\":{\"1\":{\"lvl\":1,\"name\":\"Me\"}}},\"def\":{\"p\":{\"7001\":{\"lvl\":2,\"name\":\"Ragna\"}}},\"info\":{\"pos\":[1,6,-3],\"tile_type\":113100000}} 3 1");
				var messages = game.Get<MessagesModel>();
				game.RunUntil(() => messages.GetFilteredMessages(DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT).Count == 1);
				// The id of the only battle report, used below to wait for its body and its
				// removal.
				int report = messages.GetFilteredMessages(DataMailBoxTypeNetwork.DataMailBoxTypeType.BOX_TYPE_BATTLE_REPORT)[0];
				Do(game, "tap BottomMenuPanel Messages", "MessagesDialog/Default: tab 0 (MailList)");
				Do(game, "tap MessagesDialog BattleReports", "MessagesDialog/Default: tab 1 (BattleReportList)");
				Do(game, "tap MessagesDialog Read#1", "showing BattleReportDialog/Default");
				game.RunUntil(() => messages.GetMessage(report).Body != null);
				var sentTo = new System.Collections.Generic.List<com.elroria.warlands.utils.helpers.IntVector2>();
				// Records every position sent to the world map camera, so that the coordinates
				// button's request can be checked.
				game.Get<com.elroria.warlands.gameplay.worldmap.MoveWorldMapCameraToPositionSignal>().AddListener(sentTo.Add);
				game.Type("tap BattleReportDialog coordinatesButton");
				var scenes = game.Get<ISceneModelReader>();
				game.RunUntil(() => scenes.ActiveScene == SceneEnum.Worldmap && !scenes.IsLoading && sentTo.Count > 0);
				// Exactly one position was sent, and it differs from (50, 50).
				Assert.NotEqual(new com.elroria.warlands.utils.helpers.IntVector2(50, 50), Assert.Single(sentTo));
				Do(game, "tap BottomMenuPanel Messages", "MessagesDialog/Default: tab 0 (MailList)");
				Do(game, "tap MessagesDialog BattleReports", "MessagesDialog/Default: tab 1 (BattleReportList)");
				Do(game, "tap MessagesDialog Read#1", "showing BattleReportDialog/Default");
				game.Type("tap BattleReportDialog deleteButton");
				// Deleting from the report dialog removes the report from the model.
				game.RunUntil(() => messages.GetMessage(report) == null);
			}
		}
	}
}
