using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using com.elroria.warlands.gameServer.controller;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.uiSystem;
using GameServerStub;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The program as host/ starts it (its start scene, its typed lines), against the in-process
	/// game server stand-in, with the engine's log and the stand-in's log kept for reading.
	/// </summary>
	internal sealed class GameSession : IDisposable
	{
		public readonly GameServerStandIn Server = new GameServerStandIn();
		public readonly List<string> Log = new List<string>();
		public readonly List<string> ServerLog = new List<string>();
		public IInjectionBinder Binder { get; private set; }

		GameSession()
		{
			Server.Log = line => { lock (ServerLog) ServerLog.Add(line); };
			Server.Start(0);
			Environment.SetEnvironmentVariable(GameServerInitCommand.PortVariable, Server.Port.ToString());
			EngineLoop.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "session-prefs-" + Path.GetRandomFileName() + ".json");
			Application.logMessageReceived += OnLog;
		}

		/// <summary>
		/// Starts the program and runs frames until the own castle is loaded; the day's login bonus,
		/// which the castle shows first, is collected unless the test is about it.
		/// </summary>
		public static GameSession StartInCastle(bool collectLoginBonus = true)
		{
			var session = new GameSession();
			EngineLoop.Reset();
			var view = Host.Program.StartScene();
			EngineLoop.RunFrame();
			session.Binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
			ISceneModelReader scenes = session.Get<ISceneModelReader>();
			session.RunUntil(() => scenes.ActiveScene == SceneEnum.Location && !scenes.IsLoading);
			if (collectLoginBonus)
			{
				IDialogModelReader dialogs = session.Get<IDialogModelReader>();
				session.RunUntil(() => dialogs.CurrentDialog != null && dialogs.CurrentDialog.Id.AssetId == "DailyLoginBonusDialog");
				session.Type("tap DailyLoginBonusDialog CollectRewards");
			}
			return session;
		}

		public T Get<T>()
		{
			return Binder.GetInstance<T>();
		}

		/// <summary> A line typed into host/, then a few frames for its effects. </summary>
		public void Type(string line, int frames = 5)
		{
			Host.Program.RunTypedLine(line);
			EngineLoop.RunFrames(frames);
		}

		/// <summary> Runs frames (letting the stand-in answer) until the condition holds; fails after the timeout. </summary>
		public void RunUntil(Func<bool> condition, int timeoutMs = 15000)
		{
			var watch = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out; last log lines:\n" + string.Join("\n", Tail(Log, 15)) + "\nSERVER:\n" + string.Join("\n", Tail(ServerLog, 15)));
				EngineLoop.RunFrame();
				Thread.Sleep(2);
			}
		}

		public bool Logged(string text)
		{
			lock (Log) return Log.Exists(line => line.Contains(text));
		}

		public bool ServerLogged(string text)
		{
			lock (ServerLog) return ServerLog.Exists(line => line.Contains(text));
		}

		void OnLog(string text, string stack, LogType type)
		{
			lock (Log) Log.Add(type == LogType.Exception || type == LogType.Error ? type + ": " + text : text);
		}

		static IEnumerable<string> Tail(List<string> lines, int count)
		{
			lock (lines) return lines.GetRange(Math.Max(0, lines.Count - count), Math.Min(count, lines.Count)).ToArray();
		}

		public void Dispose()
		{
			Application.logMessageReceived -= OnLog;
			EngineLoop.Reset();
			Server.Stop();
			Environment.SetEnvironmentVariable(GameServerInitCommand.PortVariable, null);
			File.Delete(EngineLoop.PlayerPrefsPath);
			EngineLoop.PlayerPrefsPath = null;
		}
	}
}
