using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameServer.controller;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using GameServerStub;
using Opencoding.CommandHandlerSystem;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.Scenes
{
	/// <summary>
	/// From a started root context against the in-process server stand-in: the login's entity
	/// updates give the own home area, and at the end of the login the own castle is loaded, with
	/// its panels; a typed toast then shows.
	/// </summary>
	public class FirstEntryTests : IDisposable
	{
		readonly GameServerStandIn server = new GameServerStandIn();

		public FirstEntryTests()
		{
			server.Start(0);
			Environment.SetEnvironmentVariable(GameServerInitCommand.PortVariable, server.Port.ToString());
			EngineLoop.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "scene-prefs-" + Path.GetRandomFileName() + ".json");
		}

		public void Dispose()
		{
			EngineLoop.Reset();
			server.Stop();
			Environment.SetEnvironmentVariable(GameServerInitCommand.PortVariable, null);
			File.Delete(EngineLoop.PlayerPrefsPath);
			EngineLoop.PlayerPrefsPath = null;
		}

		[Fact]
		public void AfterTheLoginTheOwnCastleIsLoadedAndTheToastPanelShowsToasts()
		{
			EngineLoop.Reset();
			var view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
			var canvas = new GameObject("Canvas");
			canvas.transform.SetParent(view.transform, false);
			canvas.AddComponent<CanvasView>();
			EngineLoop.RunFrame();
			IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
			ISceneModelReader scenes = binder.GetInstance<ISceneModelReader>();
			var watch = Stopwatch.StartNew();
			while (scenes.ActiveScene != SceneEnum.Location && watch.ElapsedMilliseconds < 15000)
			{
				EngineLoop.RunFrame();
				Thread.Sleep(5);
			}

			Assert.Equal(SceneEnum.Location, scenes.ActiveScene);
			Assert.Equal(SceneModeEnum.OwnCastle, scenes.SceneMode);
			Assert.False(scenes.IsLoading);
			IGameEntityModelReader entities = binder.GetInstance<IGameEntityModelReader>();
			Assert.Same(entities.OwnActiveArea, entities.ActiveArea);
			Assert.Equal(KingdomType.MainKingdom, entities.ActiveArea.KingdomType);
			Assert.Equal(GameServerStandIn.AreaIdOffset + 1, entities.ActiveArea.GameEntityToken.EntityId);

			string toasts = string.Empty;
			Application.LogCallback onLog = (text, stack, type) => { if (text.StartsWith("Toast: ")) toasts += text + "\n"; };
			Application.logMessageReceived += onLog;
			try
			{
				Assert.True(CommandHandlers.HandleCommand("ToastShow"));
				EngineLoop.RunFrames(5);
			}
			finally
			{
				Application.logMessageReceived -= onLog;
			}
			Assert.NotEqual(string.Empty, toasts);
		}
	}
}
