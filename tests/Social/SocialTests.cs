using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.signals.request;
using com.elroria.warlands.gameplay.alliance.view;
using com.elroria.warlands.gameplay.alliance.view.allianceInfo;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.kingdoms.controller.signals.sendDialog;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.player.view;
using com.elroria.warlands.gameplay.ranking;
using com.elroria.warlands.gameplay.reputation.enums;
using com.elroria.warlands.gameplay.reputation.signal;
using com.elroria.warlands.gameplay.research;
using com.elroria.warlands.messages.view;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.tutorial.view;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Alliance;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data.Ranking;
using Gen.Com.Elroria.Warlands.Protocol.Request.Alliance;
using Gen.Com.Elroria.Warlands.Protocol.Request.Mail;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Gen.Com.Elroria.Warlands.Protocol.Request.Ranking;
using Gen.Com.Elroria.Warlands.Protocol.Response.Ranking;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using CommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Social
{
	/// <summary>
	/// The alliance, player, mail and ranking jobs in the started program against the stand-in:
	/// each control's signal or request reaches the stand-in and its reply runs the command mapped
	/// to it; replies given to the program directly check what those commands do.
	/// </summary>
	public class SocialTests
	{
		static readonly DataStatusCodeNetwork Ok = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK };

		/// <summary>
		/// What send asks reaches the stand-in: its reply (counted from before, so a reply given
		/// directly does not count) runs the command.
		/// </summary>
		static void AssertAnswered(GameSession game, CommandType command, string responseCommand, System.Action send)
		{
			System.Func<int> replies = () => game.Log.FindAll(line => line.StartsWith("Server reply " + (int)command + " (") && line.Contains("-> " + responseCommand + ",")).Count;
			int before = replies();
			send();
			game.RunUntil(() => replies() > before);
		}

		static void Send(GameSession game, CommandType command, IProtoBuf request)
		{
			game.Get<SendServerMessageSignal>().Dispatch(command, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		/// <summary> A reply as if the server had sent it. </summary>
		static void Receive(GameSession game, CommandType command, IProtoBuf reply)
		{
			game.Get<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)command, reply.ToBytes()));
		}

		static int OwnPlayerId(GameSession game)
		{
			return game.Get<IGameEntityModelReader>().OwnPlayer.GameEntityToken.EntityId;
		}

		/// <summary> The own player's info, with its home area in the main kingdom. </summary>
		static void ReceiveOwnPlayerInfo(GameSession game, string name)
		{
			int player = OwnPlayerId(game);
			Receive(game, CommandType.PlayerInfo, new ResponsePlayerInfoNetwork
			{
				StatusCode = Ok,
				CommonPlayerData = new DataIPlayerCommonViewNetwork { PlayerId = player, Name = name, AllianceId = -1 },
				Areas = new List<DataIAreaBasicInfoViewNetwork> { new DataIAreaBasicInfoViewNetwork { AreaId = 1000 + player, MapId = (int)KingdomType.MainKingdom } }
			});
		}

		[Fact]
		public void TheAllianceAndTradingDialogsAskForTheirInfoBeforeTheyOpen()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// An alliance known from an earlier reply opens even when the new info is refused.
				game.Get<AlliancesModel>().SetAlliance(new AllianceVO { AllianceID = 70, Name = "Oak" });
				AssertAnswered(game, CommandType.AllianceInfo, "AllianceInfoResponseCommand",
					() => game.Get<OpenAllianceInfoDialogSignal>().Dispatch(70, AllianceTabType.None));
				game.RunUntil(() => game.Logged("showing AllianceInfoDialog/70"));

				// An unknown alliance whose info is refused opens nothing.
				AssertAnswered(game, CommandType.AllianceInfo, "AllianceInfoResponseCommand",
					() => game.Get<OpenAllianceInfoDialogSignal>().Dispatch(71, AllianceTabType.None));
				game.Type("", 10);
				Assert.False(game.Logged("AllianceInfoDialog/71"));

				AssertAnswered(game, CommandType.PlayerInfo, "PlayerInfoServerMessageCommand",
					() => game.Get<OpenAllianceTradingDialogSignal>().Dispatch(2));
				game.RunUntil(() => game.Logged("showing AllianceTradingDialog/Default"));
			}
		}

		[Fact]
		public void AnAllianceInfoReplyStoresTheAllianceAndAMemberListItsMembersWithTheLeader()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AssertAnswered(game, CommandType.AllianceMembersInfo, "AllianceMembersInfoResponseCommand",
					() => game.Get<LoadAllianceMemberListSignal>().Dispatch(new LoadAllianceListParam(70, MemberListLoadMode.Force)));

				var updates = new List<int>();
				game.Get<AllianceDataUpdatedSignal>().AddListener(updates.Add);
				Receive(game, CommandType.AllianceInfo, new ResponseAllianceInfoNetwork
				{
					StatusCode = Ok,
					Alliance = new DataIAllianceNetwork { AllianceId = 70, Name = "Oak", PublicDescription = "Welcome", IsOpen = true, AllianceHonor = 40 }
				});
				AllianceVO alliance = game.Get<AlliancesModel>().GetAlliance(70);
				Assert.Equal(new[] { "Oak", "Welcome" }, new[] { alliance.Name, alliance.Description });
				Assert.True(alliance.IsOpen);
				Assert.Equal(new[] { 70 }, updates);

				int listUpdates = 0;
				game.Get<AllianceMemberListUpdatedSignal>().AddListener(() => listUpdates++);
				var members = new ResponseAllianceMembersInfoNetwork { StatusCode = Ok, Members = new List<DataIAllianceMemberNetwork>
				{
					new DataIAllianceMemberNetwork { MembershipId = 1, AllianceId = 70, MemberName = "Ada" },
					new DataIAllianceMemberNetwork { MembershipId = 2, AllianceId = 70, MemberName = "Bo", Rank = new DataAllianceRankNetwork { Value = DataAllianceRankNetwork.DataAllianceRankType.LEADER } }
				} };
				Receive(game, CommandType.AllianceMembersInfo, members);
				Assert.Same(alliance, game.Get<AlliancesModel>().GetAlliance(70));
				Assert.Equal(new[] { "Ada", "Bo" }, alliance.Members.ConvertAll(member => member.Name));
				Assert.Equal(2, alliance.AllianceLeader.ID);
				Assert.Equal(1, listUpdates);

				// A later list replaces the members; a list for an unknown alliance adds it.
				members.Members.RemoveAt(1);
				members.Members[0].AllianceId = 80;
				Receive(game, CommandType.AllianceMembersInfo, members);
				Assert.Equal(2, alliance.Members.Count);
				Assert.Single(game.Get<AlliancesModel>().GetAlliance(80).Members);
				Assert.Null(game.Get<AlliancesModel>().GetAlliance(80).AllianceLeader);
			}
		}

		[Fact]
		public void ADonationSendsTheChosenAmountsAndItsSuccessResetsTheDialog()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				ReceiveOwnPlayerInfo(game, "Ada");
				var model = game.Get<AllianceDonateDialogModel>();
				model.CreateResourceAmountChooseItemVOs(KingdomType.MainKingdom);
				model.SetResourceAmount(ResourceType.Wood.GetResourceItemId(), 30);
				var sent = new List<IProtoBuf>();
				game.Get<SendServerMessageSignal>().AddListener((command, request, lockCondition) => sent.Add(request));

				AssertAnswered(game, CommandType.DonateToAlliance, "DonateToAllianceResponseCommand",
					() => game.Get<DonateToAllianceSignal>().Dispatch());
				var donation = Assert.IsType<Gen.Com.Elroria.Warlands.Base.Protocol.Request.Player.RequestDonateToAllianceNetwork>(sent[0]);
				Assert.Equal(game.Get<IGameEntityModelReader>().GetAreaForKingdom(KingdomType.MainKingdom).GameEntityToken.EntityId, donation.StartAreaId);
				Assert.Equal(30, Assert.Single(donation.DonatedResources).Value2);

				int succeeded = 0;
				game.Get<DonateToAllianceSucceededSignal>().AddListener(() => succeeded++);
				Receive(game, CommandType.DonateToAlliance, new ResponseDonateToAllianceNetwork { StatusCode = Ok });
				Assert.Equal(1, succeeded);
			}
		}

		[Fact]
		public void ATradeArrivesNowFromTheOwnCastleOfItsKingdom()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var trade = new AllianceSkipTransferTradeVO { SourceKingdomType = KingdomType.MainKingdom, PlayerId = 2 };
				// Without an own castle in the kingdom, nothing is asked.
				game.Get<SkipAllianceTradeSignal>().Dispatch(trade);
				game.Type("", 10);
				Assert.False(game.ServerLogged("(SkipTrading)"));

				int player = OwnPlayerId(game);
				game.Get<CastleModel>().AddWorldObject(new CastleVO(1000 + player) { PlayerId = player, FactionId = (int)FactionEnum.Lion, KingdomType = KingdomType.MainKingdom });
				AssertAnswered(game, CommandType.SkipTrading, "SkipTradingResponseCommand", () => game.Get<SkipAllianceTradeSignal>().Dispatch(trade));
			}
		}

		[Fact]
		public void TheResearchDialogsRequestsAreAnsweredAndTheirRepliesUpdateTheResearch()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AssertAnswered(game, CommandType.ResearchStart, "ResearchStartResponseCommand",
					() => game.Get<RequestResearchStartSignal>().Dispatch(1001));
				AssertAnswered(game, CommandType.ResearchSkip, "ResearchSkipResponseCommand",
					() => game.Get<RequestResearchSkipSignal>().Dispatch(1001));
				AssertAnswered(game, CommandType.ResearchInstantSkip, "ResearchInstantSkipResponseCommand",
					() => game.Get<RequestResearchInstantSkipSignal>().Dispatch(1002));
			}
		}

		[Fact]
		public void TheManagementTabsRequestsRunTheirRepliesCommands()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AssertAnswered(game, CommandType.ChangeAllianceName, "ChangeAllianceNameResponseCommand",
					() => Send(game, CommandType.ChangeAllianceName, new RequestChangeAllianceNameNetwork { AllianceId = 70, NewName = "" }));
				AssertAnswered(game, CommandType.ChangeAlliancePublicDescription, "ChangeAlliancePublicDescriptionResponseCommand",
					() => Send(game, CommandType.ChangeAlliancePublicDescription, new RequestChangeAlliancePublicDescriptionNetwork { NewPublicDescription = "Hi" }));
				AssertAnswered(game, CommandType.ChangeAllianceState, "ChangeAllianceStateResponseCommand",
					() => Send(game, CommandType.ChangeAllianceState, new RequestChangeAllianceStateNetwork()));
				AssertAnswered(game, CommandType.KickPlayerFromAlliance, "KickPlayerFromAllianceResponseCommand",
					() => Send(game, CommandType.KickPlayerFromAlliance, new RequestKickPlayerFromAllianceNetwork { AllianceMemberIdToKick = 2 }));
				AssertAnswered(game, CommandType.LeaveAlliance, "LeaveAllianceResponseCommand",
					() => Send(game, CommandType.LeaveAlliance, new RequestLeaveAllianceNetwork()));

				// A rename the server took renames the known alliance.
				game.Get<AlliancesModel>().SetAlliance(new AllianceVO { AllianceID = 70, Name = "Oak" });
				Receive(game, CommandType.ChangeAllianceName, new ResponseChangeAllianceNameNetwork { StatusCode = Ok, AllianceId = 70, NewName = "Elm" });
				Assert.Equal("Elm", game.Get<AlliancesModel>().GetAlliance(70).Name);
			}
		}

		[Fact]
		public void TheMailboxAsksForItsMailsAndTheMailRepliesRunTheirCommands()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AssertAnswered(game, CommandType.MailBox, "MailBoxNetworkResponseCommand",
					() => game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("MessagesDialog", "Default"), null), DialogPriority.ForceForeground));
				Assert.NotNull(Object.FindObjectOfType<MessagesDialogView>());

				AssertAnswered(game, CommandType.MailBody, "MailBodyNetworkResponseCommand",
					() => Send(game, CommandType.MailBody, new RequestMailBodyNetwork { MailId = 3 }));
				AssertAnswered(game, CommandType.DeleteMails, "DeleteMailsNetworkResponseCommand",
					() => Send(game, CommandType.DeleteMails, new RequestDeleteMailsNetwork { DeletedMailIds = new List<int> { 3 } }));
				AssertAnswered(game, CommandType.MailFromPlayer, "MailFromPlayerNetworkResponseCommand",
					() => Send(game, CommandType.MailFromPlayer, new RequestMailFromPlayerNetwork { RecipientName = "Bo", Header = "Hi", Body = "Hello" }));
				AssertAnswered(game, CommandType.MailFromAlliance, "MailFromAllianceNetworkResponseCommand",
					() => Send(game, CommandType.MailFromAlliance, new RequestMailFromAllianceNetwork { RecipientName = "Oak", Header = "All", Body = "Hello" }));
				AssertAnswered(game, CommandType.AcceptAllianceInvite, "AcceptAllianceInviteResponseCommand",
					() => Send(game, CommandType.AcceptAllianceInvite, new RequestAcceptAllianceInviteNetwork { AllianceToJoinId = 70 }));
			}
		}

		[Fact]
		public void RankingRepliesFillTheTablesInRankOrderAndTheProfileAsksForTheRanks()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				AssertAnswered(game, CommandType.GetSinglePlayerRank, "GetSinglePlayerRankResponseCommand",
					() => game.Get<GetSinglePlayerRankSignal>().Dispatch(new RankingFiltersVO(RankingType.Players, null, -1, 1, -1) { TargetId = 2 }));
				var page = new DataRankingPointTypeNetwork { Value = DataRankingPointTypeNetwork.DataRankingPointTypeType.HONOR };
				AssertAnswered(game, CommandType.GetPlayerRanking, "GetPlayerRankingResponseCommand",
					() => Send(game, CommandType.GetPlayerRanking, new RequestGetPlayerRankingNetwork { Index = 1, PointType = page }));
				AssertAnswered(game, CommandType.GetAllianceRanking, "GetAllianceRankingResponseCommand",
					() => Send(game, CommandType.GetAllianceRanking, new RequestGetAllianceRankingNetwork { Index = 1, PointType = page }));
				AssertAnswered(game, CommandType.GetSingleAllianceRank, "GetSingleAllianceRankResponseCommand",
					() => Send(game, CommandType.GetSingleAllianceRank, new RequestGetSingleAllianceRankNetwork { TargetId = 70, PointType = page }));

				var pages = new List<RankingResponseVO>();
				game.Get<RankingUpdatedSignal>().AddListener(pages.Add);
				var reply = new ResponseGetPlayerRankingNetwork { StatusCode = Ok, Index = 1, PointType = page, Result = new List<DataPlayerRankingRowNetwork>
				{
					new DataPlayerRankingRowNetwork { Rank = 2, PlayerId = OwnPlayerId(game), PlayerName = "Me" },
					new DataPlayerRankingRowNetwork { Rank = 1, PlayerId = 9, PlayerName = "Top" }
				} };
				Receive(game, CommandType.GetPlayerRanking, reply);
				Assert.True(Assert.Single(pages).Result[0].IsOwnPlayer);
				Assert.Equal(new[] { "Top", "Me" }, game.Get<PlayerRankingModel>().GetRankingEntriesByTable(page.Value).ConvertAll(entry => entry.EntryName));

				var single = new ResponseGetSingleAllianceRankNetwork { StatusCode = Ok, PointType = page, Result = new DataAllianceRankingRowNetwork { Rank = 4, AllianceId = 70, AllianceName = "Oak" } };
				RankingResponseVO singleRank = null;
				game.Get<SingleRankingUpdatedSignal>().AddListener(response => singleRank = response);
				Receive(game, CommandType.GetSingleAllianceRank, single);
				Assert.True(singleRank.IsAlliance);
				Assert.Equal("Oak", game.Get<AllianceRankingModel>().GetRankingEntriesByTable(page.Value)[0].EntryName);
			}
		}

		[Fact]
		public void TheNameDialogSendsTheTypedNameAndClosesWhenTheRenameIsDone()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Get<OpenPlayerNameDialogSignal>().Dispatch();
				game.RunUntil(() => Object.FindObjectOfType<PlayerNameDialogView>() != null);
				var view = Object.FindObjectOfType<PlayerNameDialogView>();
				var field = typeof(PlayerNameDialogView).GetField("nameInput", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				((InputField)field.GetValue(view)).text = "Alice";
				AssertAnswered(game, CommandType.PlayerNameChange, "PlayerNameChangeCommand", () => view.UI_OnConfirmClicked());
				// The refused name leaves the dialog open.
				Assert.False(game.Logged("closed PlayerNameDialog"));

				Receive(game, CommandType.PlayerNameChange, new ResponsePlayerNameChangeNetwork { StatusCode = Ok, NewName = "Alice" });
				game.RunUntil(() => game.Logged("closed PlayerNameDialog/Default"));
			}
		}

		[Fact]
		public void AReachedLevelOpensTheLevelUpDialogWithTheLevel()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Get<GameEntityModel>().OwnPlayer.Inventory.AddItem(new InventoryItem(101100058, 0));
				game.Get<PlayerLeveledUpSignal>().Dispatch();
				game.RunUntil(() => Object.FindObjectOfType<PlayerLevelUpDialogView>() != null);
				var view = Object.FindObjectOfType<PlayerLevelUpDialogView>();
				var field = typeof(PlayerLevelUpDialogView).GetField("levelText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				Assert.Equal(game.Get<IGameEntityModelReader>().OwnPlayer.GetLevel().ToString(), ((Text)field.GetValue(view)).text);
			}
		}

		[Fact]
		public void APlayerInfoReplyGivesTheOwnPlayerItsDataWhichTheReputationDialogAsksWith()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				ReceiveOwnPlayerInfo(game, "Ada");
				Assert.Equal("Ada", game.Get<IGameEntityModelReader>().OwnPlayer.PlayerData.Name);

				AssertAnswered(game, CommandType.PlayerInfo, "PlayerInfoServerMessageCommand",
					() => game.Get<OpenReputationDialogSignal>().Dispatch(ReputationType.Honor));
			}
		}
	}
}
