/*
 * TutorialSystemInitCommand and TutorialFSMManager run against a binder holding the models,
 * providers and signals they need, with player prefs in a per-instance temp file under zone 3.
 * RunInitCommand writes a saved progress string, then runs the init command, which reads that
 * string into TutorialModel. Saved progress has the form version, a semicolon, then
 * comma-separated completed ids, as "1;3,5" in and "1;1,2" out show. Each SavePrefsToServerSignal
 * dispatch is counted so the tests can check when progress is pushed to the server.
 */
using System.IO;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.externalLogging.model.logVO;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.stats.signal;
using Opencoding.CommandHandlerSystem;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using com.elroria.warlands.network.signal;
using com.elroria.warlands.preferences;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.restriction;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

namespace Tests.Utils
{
	/// <summary>
	/// The tutorial's start-up job (saved progress read into TutorialModel, one signal per action),
	/// the manager's rules for a tutorial asked to start while another runs, and UtilsInitCommand
	/// registering the typed console commands (with the bindings the root context cannot give yet).
	/// </summary>
	public class TutorialTests : System.IDisposable
	{
		readonly InjectionBinder binder = new InjectionBinder();
		readonly AccountPrefsController prefs;
		/// <summary>
		/// Counts SavePrefsToServerSignal dispatches; the manager raises it when a tutorial
		/// finishes.
		/// </summary>
		int savesToServer;

		public TutorialTests()
		{
			// A random file name per test instance keeps the saved tutorial state of tests apart.
			EngineLoop.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "utils-tutorial-" + Path.GetRandomFileName() + ".json");
			binder.Bind<IInjectionBinder>().ToValue(binder);
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			binder.Bind<PreferenceModel>().Bind<IPreferenceModel>().To<PreferenceModel>().ToSingleton();
			// Zone 3 is where the zone-scoped tutorial state is written and read.
			binder.Bind<GameServerNetworkConfigModel>().ToValue(new GameServerNetworkConfigModel { SelectedInstanceVO = new ServerInstanceVO { ZoneId = 3 } });
			binder.Bind<AccountPrefsController>().ToSingleton();
			// As TutorialSystemConfigCommand and the configs of the other parts bind them.
			binder.Bind<TutorialRegistryComponentsModel>().ToSingleton();
			binder.Bind<TutorialModel>().ToSingleton();
			binder.Bind<TutorialCommandModel>().ToSingleton();
			binder.Bind<TutorialFSMManager>().ToSingleton();
			binder.Bind<QuestModel>().Bind<IQuestModelReader>().To<QuestModel>().ToSingleton();
			binder.Bind<FeatureRestrictionModel>().ToSingleton();
			binder.Bind<FeatureRestrictionProvider>().ToSingleton();
			binder.Bind<RestrictionChangedSignal>().ToSingleton();
			foreach (System.Type signal in new[] { typeof(QuestUpdateSignal), typeof(TutorialIndicatorArrowOffSignal), typeof(HideAdvisorSignal),
				typeof(TutorialSpotlightOffSignal), typeof(ReconnectLohmClientSignal), typeof(LohmClientConnectionEstablishedSignal),
				typeof(LevelLoadedSignal), typeof(CloseHistoryDialogsSignal), typeof(TutorialBlockerSignal), typeof(SavePrefsToServerSignal) })
			{
				// Each signal is bound as a singleton, so the dispatcher and any listener share
				// one instance. The counter below depends on that.
				binder.Bind(signal).ToSingleton();
			}
			// Not a singleton, so each RunInitCommand call injects a new command.
			binder.Bind<TutorialSystemInitCommand>().To<TutorialSystemInitCommand>();
			binder.GetInstance<SavePrefsToServerSignal>().AddListener(() => savesToServer++);
			prefs = binder.GetInstance<AccountPrefsController>();
		}

		public void Dispose()
		{
			File.Delete(EngineLoop.PlayerPrefsPath);
			EngineLoop.PlayerPrefsPath = null;
		}

		/// <summary>
		/// The progress is saved before Execute because the command reads it from the prefs. The
		/// returned model is the singleton that the command filled.
		/// </summary>
		TutorialModel RunInitCommand(string savedProgress)
		{
			prefs.SaveZoneString(PreferenceKey.TutorialSaveState, savedProgress);
			binder.GetInstance<TutorialSystemInitCommand>().Execute();
			return binder.GetInstance<TutorialModel>();
		}

		[Fact]
		public void InitCommandReadsTheSavedProgressAndGivesEachActionItsSignal()
		{
			// The configuration data is at version 1.
			TutorialModel model = RunInitCommand("1;3,5");

			// "1;3,5" marks tutorials 3 and 5 as completed and leaves 4 open.
			Assert.True(model.IsTutorialCompleted(3));
			Assert.True(model.IsTutorialCompleted(5));
			Assert.False(model.IsTutorialCompleted(4));
			// The saved version matches the current data version, so the saved key is kept.
			Assert.True(prefs.HasZoneKey(PreferenceKey.TutorialSaveState));
			TutorialCommandModel commands = binder.GetInstance<TutorialCommandModel>();
			Assert.True(commands.Actions.ContainsKey(TutorialActionType.FeatureRestriction));
			// Two action types are expected to map to different signal instances, not one shared
			// object.
			Assert.NotSame(commands.Actions[TutorialActionType.FeatureRestriction], commands.Actions[TutorialActionType.Blocker]);
		}

		[Fact]
		public void ProgressSavedByAnOlderVersionIsDeletedFromThePrefs()
		{
			// Version 0 is below the current version 1, so the saved key is deleted, while the
			// model still reports version 0 and tutorial 3 as completed.
			TutorialModel model = RunInitCommand("0;3");

			Assert.Equal(0, model.TutorialVersion);
			Assert.False(prefs.HasZoneKey(PreferenceKey.TutorialSaveState));
			// The model was read before the deletion, as the command's comment says.
			Assert.True(model.IsTutorialCompleted(3));
		}

		[Fact]
		public void ATutorialStartedWhileAnotherRunsWaitsAndStartsWhenThatOneFinishes()
		{
			// Empty saved progress gives a model with no completed tutorials.
			TutorialModel model = RunInitCommand("");
			TutorialFSMManager manager = binder.GetInstance<TutorialFSMManager>();

			// Tutorial 1 starts. Requests for 2 and again for 1 arrive while 1 runs, and the
			// current tutorial stays 1.
			manager.StartTutorial(1);
			manager.StartTutorial(2);
			manager.StartTutorial(1);
			Assert.Equal(1, model.CurrentTutorialId);

			// Finishing 1 starts the waiting tutorial 2. It also writes "1;1" and sends exactly
			// one save to the server.
			manager.TutorialFinished(1, -1);
			Assert.Equal(2, model.CurrentTutorialId);
			Assert.Equal("1;1", prefs.GetZoneString(PreferenceKey.TutorialSaveState));
			Assert.Equal(1, savesToServer);

			// Finishing 2 leaves nothing active and appends 2 to the saved list.
			manager.TutorialFinished(2, -1);
			Assert.False(model.IsTutorialActive);
			Assert.Equal("1;1,2", prefs.GetZoneString(PreferenceKey.TutorialSaveState));
		}
	}
}

namespace Tests.Utils
{
	using com.elroria.warlands.uiSystem.events;

	/// <summary>
	/// A screen element registers under its screen's key while the screen is open, so the tutorial
	/// finds it only there, and again when the screen reopens.
	/// </summary>
	public class TutorialRegistryTests
	{
		/// <summary>
		/// The stub's Open and Close raise the view's events directly, and its screen id is always
		/// "BuildMenu". The registry component under it reacts to these events.
		/// </summary>
		class Screen : MonoBehaviour, ITutorialRegistrableView
		{
			public event GenericEvent WasOpened;
			public event GenericEvent WasClosed;
			public ScreenIdentifier ScreenId { get { return new ScreenIdentifier("BuildMenu"); } }
			public void Open() { WasOpened(); }
			public void Close() { WasClosed(); }
		}

		[Fact]
		public void AScreenElementIsFoundUnderItsScreenOnlyWhileTheScreenIsOpen()
		{
			// The reset clears objects from earlier tests so the component finds only this screen;
			// the finally block resets again.
			EngineLoop.Reset();
			try
			{
				var model = new TutorialRegistryComponentsModel();
				model.Init();
				var screenObject = new GameObject("BuildMenu");
				Screen screen = screenObject.AddComponent<Screen>();
				var button = new GameObject("BuyButton");
				button.transform.SetParent(screenObject.transform, false);
				button.AddComponent<ScreenTutorialRegistryComponent>();
				// One frame runs the component's start-up callbacks, and the assertions below show
				// it is registered after that.
				EngineLoop.RunFrames(1);

				// The key joins the screen id and the element's name, so the bare name alone finds
				// nothing.
				string key = TutorialRegistryComponentsModel.GetScreenKey(screen.ScreenId, "BuyButton");
				Assert.True(model.IsComponentRegistered(key));
				Assert.False(model.IsComponentRegistered("BuyButton"));
				// Looking up by key and looking up by screen id plus name return the same
				// registered object.
				Assert.Same(model.Get(key), model.GetScreenComponent(new ScreenIdentifier("BuildMenu"), "BuyButton"));

				// Closing the screen unregisters the element, and reopening registers it again
				// under the same key.
				screen.Close();
				Assert.False(model.IsComponentRegistered(key));
				screen.Open();
				Assert.True(model.IsComponentRegistered(key));

				// Drops every element held under that screen id.
				model.RemoveScreenComponents(screen.ScreenId);
				Assert.False(model.IsComponentRegistered(key));
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
