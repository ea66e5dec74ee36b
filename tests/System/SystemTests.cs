using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.effects.view.sun;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.locationViewEffects.view;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats;
using UnityEngine;
using Xunit;

namespace Tests.SystemJobs
{
	/// <summary>
	/// The platform jobs through the started program against the in-process stand-in: the debug
	/// console's Facebook lines with the sign-in stand-in that is never logged in, the tracking
	/// records of the castle entry, the lock print and a free server cheat, the stats overlay and
	/// the castle's weather.
	/// </summary>
	public class SystemTests
	{
		[Fact]
		public void EachFacebookLineEndsWithTheAnswerOfTheSignInThatIsNeverLoggedIn()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("FBSetTestData \"\"");
				game.Type("FBLogin");
				Assert.True(game.Logged("FacebookWrapper: login cancelled"));
				game.Type("FBLogout");
				Assert.True(game.Logged("FacebookWrapper: logged out"));
				game.Type("FBCheckRequests");
				Assert.True(game.Logged("ProcessFacebookRequestsCommand: the Facebook requests were not read: Not logged in"));
				game.Type("FBInvite");
				Assert.True(game.Logged("showing FacebookDialog/Default"));
				foreach (string action in new[] { "Get", "Set", "Delete" })
				{
					game.Type("FB" + action + "Mapping");
					Assert.True(game.Logged(action + "FacebookMappingRequestCommand: no Facebook token"), action);
				}
				game.Type("FBSetTestData token7 fb42");
				game.Type("FBDeleteMapping");
				game.RunUntil(() => game.ServerLogged("request 1023 (FacebookDeleteMappingLogic)"));
				Assert.DoesNotContain(game.Log, line => line.Contains("Nothing is bound"));
			}
		}

		[Fact]
		public void TheFirstCastleEntryLogsItsTrackingRecords()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				Assert.True(game.Logged("not sent): TrackClientFunnelGVO(, EventId: 909"));
				Assert.True(game.Logged("Gamestate_count_session: 1, Gamestate_name: ASSETS_PRELOADING_START"));
				Assert.True(game.Logged("Gamestate_count_session: 2, Gamestate_name: ASSETS_PRELOADING_END"));
			}
		}

		[Fact]
		public void TheLockPrintShowsAPendingRequestAndAServerCheatSendsItsWords()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var locks = game.Get<LockSystemModel>();
				game.RunUntil(() => !locks.HasLocks);
				game.Type("LockSystemPrint", 0);
				Assert.True(game.Logged("Locks: none"));
				game.Type("FBSetTestData token7", 0);
				game.Type("FBGetMapping", 0);
				game.Type("LockSystemPrint", 0);
				Assert.True(game.Logged("Locks: LoadingAsset ServerMessage 1022 x1"));

				var cheats = new List<RequestCheatNetwork>();
				game.Get<SendServerMessageSignal>().AddListener((type, request, lockCondition) => { if (request is RequestCheatNetwork) cheats.Add((RequestCheatNetwork)request); });
				game.Type("ServerCheat AddGems -1 -1 100 200");
				Assert.Equal("AddGems", cheats[0].CheatName);
				Assert.Equal(new[] { "100", "200" }, cheats[0].Params);
				game.Type("ServerCheat ResetPlayer");
				Assert.Empty(cheats[1].Params);
				game.RunUntil(() => game.ServerLogged("request 36 (Cheat)"));
			}
		}

		[Fact]
		public void TheStatsLineOpensTheStatsOverlayOnce()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.Type("StatsOpen");
				game.Type("StatsOpen");
				Assert.True(game.Get<IPanelModelReader>().Contains(new ScreenIdentifier("StatsPanel", "Default")));
				Assert.Single(game.Log.FindAll(line => line.Contains("showing StatsPanel/Default")));
			}
		}

		[Fact]
		public void TheCastlesRainViewStartsTheWeatherAndTheRainComesAfterAPause()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				LocationViewConfiguration config = GameConfigurations.Instance.LocationViewConfiguration;
				foreach (string field in new[] { "minWeatherPauseDuration", "maxWeatherPauseDuration" })
					typeof(LocationViewConfiguration).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(config, 1);

				// The location scene's weather objects, as the scene holds them.
				var sun = new GameObject("SunEffect");
				sun.SetActive(false);
				EngineLoop.AddBlankParts(sun.AddComponent<SunEffectView>());
				GameObject sunShown = sun.transform.Find("childGameObject").gameObject;
				sunShown.SetActive(false);
				var rain = new GameObject("RainEffect");
				rain.SetActive(false);
				EngineLoop.AddBlankParts(rain.AddComponent<RainEffectView>());
				rain.transform.Find("rainParticlesGameObject").gameObject.AddComponent<ParticleSystem>();
				rain.transform.Find("rainDropGameObject").gameObject.AddComponent<ParticleSystem>();
				sun.SetActive(true);
				rain.SetActive(true);
				game.Type("");
				GameObject rainShown = rain.transform.Find("childGameObject").gameObject;
				Assert.False(rainShown.activeSelf);

				game.RunUntil(() => rainShown.activeSelf, 5000);
				Assert.False(sunShown.activeSelf);
			}
		}
	}
}
