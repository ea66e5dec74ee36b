using System.Linq;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.gameplay.rewards.view;
using com.elroria.warlands.gameplay.timeMissions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using MissionStatus = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DataMissionStatusType;

namespace Tests.Castle
{
	/// <summary> The castle's taxes, time missions and hero cave from host/'s lines, against the stand-in's answers. </summary>
	public class TaxesMissionsCaveTests
	{
		/// <summary> The tax bubble collects the treasury's taxes (an hour's fill, capped at its half hour): the player's coins grow by them. </summary>
		[Fact]
		public void TheTaxBubbleCollectsTheTaxes()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				int coins = game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(101100001);
				Castle.Served(game, "tap TaxCollectionWidgetPanel collectionBubble", "castle: collected 60 coins of taxes");
				Assert.Equal(coins + 60, game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(101100001));
			}
		}

		/// <summary>
		/// The mission camp's bubble opens the missions dialog, its daily tile the list of the
		/// stand-in's two daily missions (collectable first, then in progress, then to start); each
		/// line acts on its own mission: the second is started, skipped (a mission in progress is
		/// not collected) and collected while the first runs, then the first: each gives the rewards
		/// of its own reward set and the reward dialog shows them.
		/// </summary>
		[Fact]
		public void TheMissionListStartsSkipsAndCollectsTwoMissions()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				TimeMissionsModel missions = game.Get<TimeMissionsModel>();
				System.Func<string> list = () => Object.FindObjectOfType<TimeMissionListDialogView>().GetComponentsInChildren<Text>().Single(t => t.name == "missionsText").text;
				Castle.Shown(game, "tap TimeMissionStatusPanel BubbleClicked", "showing TimeMissionDialog");
				Castle.Shown(game, "tap TimeMissionDialog dailyAdventureCategory", "showing TimeMissionListDialog");
				Assert.Equal("1 ACCEPTABLE\n2 ACCEPTABLE", list());
				Castle.Served(game, "tap TimeMissionListDialog Mission 0", "castle: mission 1 IN_PROGRESS");
				Castle.Served(game, "tap TimeMissionListDialog Mission 1", "castle: mission 2 IN_PROGRESS");
				Assert.Equal("1 IN_PROGRESS\n2 IN_PROGRESS", list());
				Castle.Served(game, "tap TimeMissionListDialog Mission 1", "castle: mission 2 COLLECTABLE");
				Assert.Equal("2 COLLECTABLE\n1 IN_PROGRESS", list());

				int coins = game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(101100001);
				Castle.Shown(game, "tap TimeMissionListDialog Mission 0", "showing RewardDialog");
				Assert.Equal(MissionStatus.FINISHED, missions.GetTimeMission(2).Status);
				Assert.Equal(coins + 150, game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(101100001));
				Assert.Equal(new[] { 101100001, 101100004 }, Object.FindObjectOfType<RewardDialogView>().GetComponentsInChildren<GenericRewardComponent>().Select(r => r.CalloutXmlID).Where(id => id != 0));
				game.Type("tap RewardDialog Collect");
				Assert.Equal("1 IN_PROGRESS", list());

				Castle.Served(game, "tap TimeMissionListDialog Mission 0", "castle: mission 1 COLLECTABLE");
				Castle.Shown(game, "tap TimeMissionListDialog Mission 0", "showing RewardDialog");
				Assert.Equal(MissionStatus.FINISHED, missions.GetTimeMission(1).Status);
				Assert.Equal(coins + 450, game.Get<IGameEntityModelReader>().OwnPlayer.GetIntValue(101100001));
				Assert.Equal(new[] { 101100001, 101100003 }, Object.FindObjectOfType<RewardDialogView>().GetComponentsInChildren<GenericRewardComponent>().Select(r => r.CalloutXmlID).Where(id => id != 0));
			}
		}

		/// <summary>
		/// The cave's dialog sends the selected hero (of the own heroes that the stand-in's hero list
		/// after login puts into the hero model); when the stand-in tells of the hero's return,
		/// the dialog collects the rewards: the visit counts and the area gains the wood.
		/// </summary>
		[Fact]
		public void AHeroIsSentToTheCaveAndItsRewardsAreCollected()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				IGameEntityModelReader entities = game.Get<IGameEntityModelReader>();
				game.RunUntil(() => game.Logged("HeroesInfoNetworkResponseCommand, status OK"));
				Castle.Shown(game, "tap HeroCavePanel BubbleClicked", "showing HeroCaveLvlUpDialog");
				Castle.Served(game, "tap HeroCaveLvlUpDialog SendToCaveClickedEvent", "explores the cave for 5 s");
				int hero = Castle.Area(game).HeroInCaveID;
				Assert.Contains(entities.AllOwnHeroes, h => h.GameEntityToken.EntityId == hero);

				game.RunUntil(() => game.Logged("(ResponseHeroReturnedFromCaveNetwork) -> HeroReturnedFromCaveNetworkResponseCommand, status OK"));
				Castle.Served(game, "tap HeroCavePanel BubbleClicked", "castle: hero " + hero + " brought 4 rewards from the cave (visit 1, level 0)");
				Assert.Equal(1, Castle.Area(game).HeroCaveVisitCount);
				Assert.Equal(-1, Castle.Area(game).HeroInCaveID);
				Assert.Equal(1100, Castle.Area(game).GetIntValue(101100003));
			}
		}
	}
}
