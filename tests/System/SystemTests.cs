/*
 * Each test starts the game in the castle with GameSession.StartInCastle and drives it with typed
 * console lines or dispatched signals. It then checks the client log, the server log, or models
 * that game.Get resolves from the running program. Assertions placed right after Type expect that
 * line's effects to be logged by the time Type returns. Anything that waits on a server answer or
 * on frames goes through RunUntil with a condition on the log or a model. The weather test changes
 * private fields of the shared configuration object by reflection and puts the kept values back in
 * finally.
 */
using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.facebook;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats;
using Opencoding.Console;
using UnityEngine;
using Xunit;

namespace Tests.SystemJobs
{
	/// <summary>
	/// The platform jobs through the started program against the in-process stand-in: the debug
	/// console's Facebook lines with the sign-in stand-in that is never logged in, the friend invite
	/// camp's Facebook dialog, the tracking records of the castle entry, the lock print and a free
	/// server cheat, the stats overlay, the castle's weather and the loading screen.
	/// </summary>
	public class SystemTests
	{
		[Fact]
		public void EachFacebookLineEndsWithTheAnswerOfTheSignInThatIsNeverLoggedIn()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// Sets the Facebook test data before the lines below, each of which expects the
				// answer of a session that is not logged in.
				game.Type("FBSetTestData \"\"");
				game.Type("FBLogin");
				Assert.True(game.Logged("FacebookWrapper: login cancelled"));
				game.Type("FBLogout");
				Assert.True(game.Logged("FacebookWrapper: logged out"));
				game.Type("FBCheckRequests");
				Assert.True(game.Logged("ProcessFacebookRequestsCommand: the Facebook requests were not read: Not logged in"));
				game.Type("FBInvite");
				Assert.True(game.Logged("FacebookWrapper: invite (ORGANIC) cancelled"));
				// Builds FBGetMapping, FBSetMapping and FBDeleteMapping in turn. Each expects its
				// command's name to start with the action, e.g. "Get" gives
				// "GetFacebookMappingRequestCommand: no Facebook token". The action is the
				// assertion's message, so a failure names the line that broke.
				foreach (string action in new[] { "Get", "Set", "Delete" })
				{
					game.Type("FB" + action + "Mapping");
					Assert.True(game.Logged(action + "FacebookMappingRequestCommand: no Facebook token"), action);
				}
				// With test data the mapping requests go to the server, which binds the Facebook id to the account.
				game.Type("FBSetTestData token7 fb42 app1");
				game.Type("FBSetMapping");
				game.Type("FBGetMapping");
				game.Type("FBDeleteMapping");
				// Waits for the answer to the last of the three requests before the server log is
				// read, since the server-side lines are checked only after it.
				game.RunUntil(() => game.Logged("DeleteFacebookMappingResponseCommand: response code 10005"));
				Assert.True(game.ServerLogged("Facebook id of player 1 set to fb42"));
				Assert.True(game.ServerLogged("Facebook id fb42 is bound to player 1"));
				game.RunUntil(() => game.Logged("ResponseSavePlayerPrefsNetwork"));
				// After the set, get and delete sequence, no client line may contain "Nothing is
				// bound".
				Assert.DoesNotContain(game.Log, line => line.Contains("Nothing is bound"));
			}
		}

		[Fact]
		public void TheFriendInviteCampOpensTheFacebookDialogWhoseButtonInvitesWithTheCampsTrigger()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// Screen coordinates that the next wait expects to hit the friend invite camp in
				// the started castle.
				game.Type("touch 416 662");
				game.RunUntil(() => game.Logged("showing FacebookDialog/Default"));
				game.Type("tap FacebookDialog inviteButton");
				// The trigger here is ORGANIC_ISO, whereas the bare FBInvite console line logs
				// ORGANIC.
				Assert.True(game.Logged("FacebookWrapper: invite (ORGANIC_ISO) cancelled"));
			}
		}

		[Fact]
		public void TheFirstCastleEntryLogsItsTrackingRecords()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// Logged is given a fragment that begins mid-line, so it matches part of a log
				// line rather than a whole one.
				Assert.True(game.Logged("not sent): TrackClientFunnelGVO(, EventId: 909"));
				// The session counters 1 and 2 show that the preloading start was logged before
				// its end.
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
				// Castle entry holds locks while its requests run, so the first print can read
				// "none" only after they are released.
				game.RunUntil(() => !locks.HasLocks);
				game.Type("LockSystemPrint", 0);
				Assert.True(game.Logged("Locks: none"));
				// A request that does not serialize (no Facebook app id) is not sent and takes no lock.
				SocialModel.TestFacebookAppId = null;
				game.Type("FBSetTestData token7", 0);
				game.Type("FBGetMapping", 0);
				// The serialization failure shows up in the debug console's lines, which are
				// checked here instead of game.Log.
				Assert.Contains(DebugConsole.Instance.Lines, line => line.Contains("FacebookAppId is required"));
				game.Type("LockSystemPrint", 0);
				// Exact equality counts only whole "Locks: none" lines: the first print and this
				// one. Two of them mean the failed request took no lock.
				Assert.Equal(2, game.Log.FindAll(line => line == "Locks: none").Count);
				game.Type("FBSetTestData token7 fb42 app1", 0);
				game.Type("FBGetMapping", 0);
				game.Type("LockSystemPrint", 0);
				// With the app id given, the request serializes, is sent and holds one lock until
				// its answer arrives.
				Assert.True(game.Logged("Locks: LoadingAsset ServerMessage 1022 x1"));
				// Waits for that answer to release the lock before the cheat lines are typed.
				game.RunUntil(() => !locks.HasLocks);

				var cheats = new List<RequestCheatNetwork>();
				// Keeps only the RequestCheatNetwork messages passed to SendServerMessageSignal,
				// in send order, so cheats[0] and cheats[1] match the two ServerCheat lines.
				game.Get<SendServerMessageSignal>().AddListener((type, request, lockCondition) => { if (request is RequestCheatNetwork) cheats.Add((RequestCheatNetwork)request); });
				game.Type("ServerCheat AddGems -1 -1 100 200");
				Assert.Equal("AddGems", cheats[0].CheatName);
				// Of the words after AddGems, only 100 and 200 reach Params; the two -1 words do
				// not.
				Assert.Equal(new[] { "100", "200" }, cheats[0].Params);
				game.Type("ServerCheat ResetPlayer");
				// A cheat typed without further words is sent with an empty Params.
				Assert.Empty(cheats[1].Params);
				game.RunUntil(() => game.Logged("Cheat ResetPlayer"));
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
				// Typed twice but shown once: the second StatsOpen does not open the panel again.
				Assert.Single(game.Log.FindAll(line => line.Contains("showing StatsPanel/Default")));
			}
		}

		[Fact]
		public void TheLanguageDialogAppliesTheTypedLanguageAndTheDeviceButtonForgetsIt()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				ILocaleModel locale = game.Get<ILocaleModel>();
				IPreferenceModel preferences = game.Get<IPreferenceModel>();
				game.Type("ChangeLanguage");
				game.Type("type LocalizationTestDialog languageInput de_DE");
				game.Type("tap LocalizationTestDialog OnApplyClicked");
				// The locale keeps only the language part "de", while the preference stores the
				// typed "de_DE" unchanged.
				Assert.Equal("de", locale.CurrentLanguageCode);
				Assert.Equal("de_DE", preferences.GetString(PreferenceKey.Language, string.Empty));
				// Applying also closes the dialog, so no dialog is current afterwards.
				Assert.Null(game.Get<IDialogModelReader>().CurrentDialog);

				game.Type("ChangeLanguage");
				game.Type("tap LocalizationTestDialog OnDeviceLanguageClicked");
				// GetString's default is the empty string, so this holds whether the device button
				// clears the key or removes it.
				Assert.Equal(string.Empty, preferences.GetString(PreferenceKey.Language, string.Empty));
			}
		}

		[Fact]
		public void TheCastlesWeatherBringsRainThenSun()
		{
			LocationViewConfiguration config = GameConfigurations.Instance.LocationViewConfiguration;
			string[] durations = { "minWeatherEffectDuration", "maxWeatherEffectDuration", "minWeatherPauseDuration", "maxWeatherPauseDuration" };
			var kept = new List<object>();
			foreach (string field in durations)
			{
				// Instance | NonPublic finds private instance fields declared on
				// LocationViewConfiguration; a name that is missing would make info null and
				// throw.
				FieldInfo info = typeof(LocationViewConfiguration).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
				kept.Add(info.GetValue(config));
				// Every duration is set to the boxed int 1, so effect and pause turns come quickly
				// enough to see rain end and sun begin within one run.
				info.SetValue(config, 1);
			}
			try
			{
				using (GameSession game = GameSession.StartInCastle())
				{
					game.RunUntil(() => game.Logged("SunEffect: effect shown"));
					int rain = game.Log.FindIndex(line => line == "RainEffect: effect shown");
					// InRange(actual, low, high) requires the rain-hidden index to come after rain
					// was shown and no later than sun shown, so rain ends before the sun appears.
					Assert.InRange(game.Log.FindIndex(line => line == "RainEffect: effect hidden"), rain + 1, game.Log.FindIndex(line => line == "SunEffect: effect shown"));
				}
			}
			finally
			{
				// kept was filled in the same order as durations, so index i restores each field's
				// own value.
				for (int i = 0; i < durations.Length; i++)
					typeof(LocationViewConfiguration).GetField(durations[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(config, kept[i]);
			}
		}

		[Fact]
		public void TheLoadingScreenShowsAtTheStartAndAtASceneChangeAndHidesWhenTheSceneIsLoaded()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				game.RunUntil(() => game.Logged("Loading screen: Splash hidden"));
				// At startup exactly two loading-screen lines exist: the splash shown, then
				// hidden.
				Assert.Equal(new[] { "Loading screen: Splash shown", "Loading screen: Splash hidden" }, game.Log.FindAll(line => line.StartsWith("Loading screen")));
				var scenes = game.Get<ISceneModelReader>();
				game.Get<LoadSceneSignal>().Dispatch(SceneEnum.Location, game.Get<IGameEntityModelReader>().CurrentKingdomType);
				// IsLoading is already true straight after the dispatch, before any frame runs.
				Assert.True(scenes.IsLoading);
				game.RunUntil(() => !scenes.IsLoading);
				// Waits for the second pair of lines: index 2 must be the splash shown again and
				// the last must be the splash hidden.
				game.RunUntil(() => game.Log.FindAll(line => line.StartsWith("Loading screen")).Count == 4);
				Assert.Equal("Loading screen: Splash shown", game.Log.FindAll(line => line.StartsWith("Loading screen"))[2]);
				Assert.Equal("Loading screen: Splash hidden", game.Log.FindLast(line => line.StartsWith("Loading screen")));
			}
		}
	}
}
