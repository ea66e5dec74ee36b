/*
 * Drives SceneConfig's scene-loading signals against recording controllers. The tests check the
 * order of each controller's steps and the scene model's state after each engine frame. The
 * constructor builds a fresh binder, binds the command binder and the entity model, installs
 * SceneConfig's bindings and command bindings, and records each LevelLoadedSignal. Register puts a
 * RecordingController into the scene model for one scene. The tests then dispatch LoadSceneSignal
 * or SwitchSceneSignal and step frames with EngineLoop.RunFrame. Dispose resets the frame loop and
 * restores the resources root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.scenes.config;
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.startup.signal;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

namespace Tests.Scenes
{
	/// <summary>
	/// A scene load through SceneConfig's bindings: the old scene is destroyed, the new scene's
	/// controller loads its data and bundles, and its game objects are built only once both init
	/// signals have come, in the frame that loads the engine scene (here one without objects).
	/// </summary>
	public class SceneLoadingTests : IDisposable
	{
		/// <summary> Records its steps; with Immediate it reports both loads at once, as the location's controller can. </summary>
		class RecordingController : ISceneController
		{
			/// <summary>
			/// Each call appends its name, and LoadServerData adds the kingdom, so the tests can
			/// compare the exact call sequence.
			/// </summary>
			public readonly List<string> Steps = new List<string>();
			/// <summary>
			/// When true, each load method dispatches its own completion signal before it returns,
			/// so a load needs no signal from the test.
			/// </summary>
			public bool Immediate;
			/// <summary>
			/// The init signals are taken from this binder. It must be set before any Immediate
			/// load runs, or the first dispatch throws a NullReferenceException.
			/// </summary>
			public IInjectionBinder Binder;

			public void LoadServerData(KingdomType kingdomType)
			{
				Steps.Add("LoadServerData " + kingdomType);
				// Server data is recorded before the signal goes out, so a listener that reacts to
				// the signal already sees this step in Steps.
				if (Immediate) Binder.GetInstance<SceneInitServerDataIsLoadedSignal>().Dispatch();
			}

			public void LoadAssetBundles()
			{
				Steps.Add("LoadAssetBundles");
				if (Immediate) Binder.GetInstance<SceneInitAssetBundlesAreLoadedSignal>().Dispatch();
			}

			/// <summary>
			/// Only records the call. The tests expect it exactly once per load, after both init
			/// signals and a frame.
			/// </summary>
			public void InitGameObjects() { Steps.Add("InitGameObjects"); }

			public void DestroyScene() { Steps.Add("DestroyScene"); }
		}

		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets its own binder and its
		/// own SceneConfig bindings.
		/// </summary>
		readonly InjectionBinder binder = new InjectionBinder();
		readonly SceneModel sceneModel;
		readonly GameEntityModel entities = new GameEntityModel();
		/// <summary>
		/// Collects each scene that LevelLoadedSignal reports, in order, to check how many loads
		/// completed.
		/// </summary>
		readonly List<SceneEnum> levelsLoaded = new List<SceneEnum>();
		/// <summary>
		/// The root in force before the test, kept so Dispose can put it back.
		/// </summary>
		readonly string resourcesRoot = Resources.Root;

		public SceneLoadingTests()
		{
			EngineLoop.Reset();
			// Resource lookups are pointed at a folder under the temp path for the test's
			// duration.
			Resources.Root = Path.Combine(Path.GetTempPath(), "no-scene-files");
			// The binder is bound to itself so that the controllers and commands can resolve
			// IInjectionBinder.
			binder.Bind<IInjectionBinder>().ToValue(binder);
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			// Bound before SceneConfig sets up its bindings and commands, which read the entity
			// model.
			binder.Bind<GameEntityModel>().Bind<IGameEntityModelReader>().ToValue(entities);
			var config = new SceneConfig();
			config.SetupBindings(binder);
			// Command bindings come after SetupBindings, because they map the signals that those
			// bindings register.
			config.SetupCommandBindings(binder.GetInstance<ICommandBinder>());
			sceneModel = binder.GetInstance<SceneModel>();
			binder.GetInstance<LevelLoadedSignal>().AddListener(levelsLoaded.Add);
		}

		public void Dispose()
		{
			// Clears queued frame work so that nothing started by this test runs in the next one.
			EngineLoop.Reset();
			Resources.Root = resourcesRoot;
		}

		RecordingController Register(SceneEnum scene, bool immediate)
		{
			var controller = new RecordingController { Immediate = immediate, Binder = binder };
			// Only scenes registered here have a controller. A scene without one is not loaded;
			// see the last test.
			sceneModel.SetController(scene, controller);
			return controller;
		}

		[Fact]
		public void TheGameObjectsAreBuiltOnlyAfterBothInitSignals()
		{
			// Not Immediate, so the test sends each init signal itself and can check the state
			// between them.
			RecordingController location = Register(SceneEnum.Location, false);
			entities.ActiveArea = new AreaEntity(new GameEntityToken(5, DataEntityTypeClient.DataEntityTypeType.AREA)) { IsOwnEntity = true };

			binder.GetInstance<LoadSceneSignal>().Dispatch(SceneEnum.Location, KingdomType.IceKingdom);
			// Only the bundles signal has come, so nothing is built yet. The scene stays loading,
			// and the active scene is still None.
			binder.GetInstance<SceneInitAssetBundlesAreLoadedSignal>().Dispatch();
			Assert.Equal(new[] { "LoadServerData IceKingdom", "LoadAssetBundles" }, location.Steps);
			Assert.True(sceneModel.IsLoading);
			Assert.Equal(SceneEnum.None, sceneModel.ActiveScene);

			binder.GetInstance<SceneInitServerDataIsLoadedSignal>().Dispatch();
			Assert.Equal(new[] { "LoadServerData IceKingdom", "LoadAssetBundles" }, location.Steps);
			EngineLoop.RunFrame();
			Assert.Equal(new[] { "LoadServerData IceKingdom", "LoadAssetBundles", "InitGameObjects" }, location.Steps);
			Assert.False(sceneModel.IsLoading);
			Assert.Equal(SceneEnum.Location, sceneModel.ActiveScene);
			Assert.Equal(SceneModeEnum.OwnCastle, sceneModel.SceneMode);
			Assert.Equal(new[] { SceneEnum.Location }, levelsLoaded);

			// A later init signal (another load's) builds nothing twice.
			binder.GetInstance<SceneInitServerDataIsLoadedSignal>().Dispatch();
			binder.GetInstance<SceneInitAssetBundlesAreLoadedSignal>().Dispatch();
			EngineLoop.RunFrame();
			// Assert.Single with a value counts the elements equal to "InitGameObjects" and
			// requires exactly one.
			Assert.Single(location.Steps, "InitGameObjects");
		}

		[Fact]
		public void SwitchingDestroysTheOldSceneAndGoesBackToTheOwnCastle()
		{
			RecordingController location = Register(SceneEnum.Location, true);
			RecordingController worldmap = Register(SceneEnum.Worldmap, true);
			// The own home, given a map id, is where a later switch back must lead.
			var home = new AreaEntity(new GameEntityToken(5, DataEntityTypeClient.DataEntityTypeType.AREA)) { IsOwnEntity = true, MapId = (int)KingdomType.MainKingdom };
			entities.OwnActiveArea = home;
			// A second area without IsOwnEntity is active, so the first load yields OtherCastle.
			entities.ActiveArea = new AreaEntity(new GameEntityToken(9, DataEntityTypeClient.DataEntityTypeType.AREA));
			binder.GetInstance<LoadSceneSignal>().Dispatch(SceneEnum.Location, KingdomType.MainKingdom);
			EngineLoop.RunFrame();
			Assert.Equal(SceneModeEnum.OtherCastle, sceneModel.SceneMode);

			binder.GetInstance<SwitchSceneSignal>().Dispatch(KingdomType.MainKingdom);
			// DestroyScene runs as soon as the switch is dispatched, before any frame.
			Assert.Equal("DestroyScene", location.Steps[location.Steps.Count - 1]);
			EngineLoop.RunFrame();
			Assert.Equal(new[] { "LoadServerData MainKingdom", "LoadAssetBundles", "InitGameObjects" }, worldmap.Steps);
			Assert.Equal(SceneModeEnum.WorldMap, sceneModel.SceneMode);

			location.Steps.Clear();
			binder.GetInstance<SwitchSceneSignal>().Dispatch(KingdomType.MainKingdom);
			Assert.Equal("DestroyScene", worldmap.Steps[worldmap.Steps.Count - 1]);
			EngineLoop.RunFrame();
			Assert.Equal(new[] { "LoadServerData MainKingdom", "LoadAssetBundles", "InitGameObjects" }, location.Steps);
			// Returning to the location makes the own home the active area again, in place of area
			// 9, which gives OwnCastle mode.
			Assert.Same(home, entities.ActiveArea);
			Assert.Equal(SceneModeEnum.OwnCastle, sceneModel.SceneMode);
			Assert.Equal(new[] { SceneEnum.Location, SceneEnum.Worldmap, SceneEnum.Location }, levelsLoaded);
		}

		[Fact]
		public void ASceneWithoutAControllerIsNotLoadedAndTheActiveOneStays()
		{
			RecordingController location = Register(SceneEnum.Location, true);
			binder.GetInstance<LoadSceneSignal>().Dispatch(SceneEnum.Location, KingdomType.MainKingdom);
			EngineLoop.RunFrame();

			// Worldmap has no registered controller, so this load is dropped. The location is not
			// destroyed and stays active, and no load is left pending.
			binder.GetInstance<LoadSceneSignal>().Dispatch(SceneEnum.Worldmap, KingdomType.MainKingdom);
			Assert.DoesNotContain("DestroyScene", location.Steps);
			Assert.Equal(SceneEnum.Location, sceneModel.ActiveScene);
			Assert.False(sceneModel.IsLoading);
		}
	}
}
