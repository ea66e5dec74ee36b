using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using com.elroria.warlands.account;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.externalLogging.model.logVO.suberrorConsts;
using com.elroria.warlands.gameplay.moreOptions;
using com.elroria.warlands.gameServer.controller;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.startup;
using GameServerStub;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.Login
{
	/// <summary>
	/// The whole login from a started root context against the in-process game server stand-in:
	/// version check, registration or login with the stored account, login finished.
	/// </summary>
	public class AccountLoginTests : IDisposable
	{
		readonly GameServerStandIn server = new GameServerStandIn();
		readonly StringWriter serverLog = new StringWriter();

		public AccountLoginTests()
		{
			// The lock matches the one in ServerSaid, so writing and reading the log never
			// overlap.
			server.Log = line => { lock (serverLog) serverLog.WriteLine(line); };
			server.Start(0);
			Environment.SetEnvironmentVariable(GameServerInitCommand.PortVariable, server.Port.ToString());
			// A random prefs file per test keeps stored accounts from leaking between tests.
			EngineLoop.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "account-prefs-" + Path.GetRandomFileName() + ".json");
		}

		public void Dispose()
		{
			EngineLoop.Reset();
			server.Stop();
			Environment.SetEnvironmentVariable(GameServerInitCommand.PortVariable, null);
			// Deletes the prefs file before clearing the path that names it.
			File.Delete(EngineLoop.PlayerPrefsPath);
			EngineLoop.PlayerPrefsPath = null;
		}

		/// <summary> Starts the root context as host/ does and runs frames until the login is finished or refused. </summary>
		IInjectionBinder StartAndLogIn(out bool loggedIn, out bool finished)
		{
			EngineLoop.Reset();
			var view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
			EngineLoop.RunFrame();
			IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
			bool success = false, done = false;
			binder.GetInstance<LoginSuccessfulSignal>().AddListener(() => success = true);
			// The screen-animation toggle marks the end of the login run; the value it carries is
			// ignored.
			binder.GetInstance<ScreenAnimationsToggledSignal>().AddListener(enabled => done = true);
			var watch = Stopwatch.StartNew();
			while (!done && !ServerSaid("login refused") && watch.ElapsedMilliseconds < 10000)
			{
				EngineLoop.RunFrame();
				Thread.Sleep(5);
			}
			// A few more frames let the last responses be handled before the flags are read.
			EngineLoop.RunFrames(3);
			loggedIn = success;
			finished = done;
			return binder;
		}

		bool ServerSaid(string text)
		{
			lock (serverLog) return serverLog.ToString().Contains(text);
		}

		[Fact]
		public void FirstStartRegistersAndTheNextLogsInWithTheStoredAccount()
		{
			IInjectionBinder binder = StartAndLogIn(out bool loggedIn, out bool finished);
			Assert.True(loggedIn);
			Assert.True(finished);
			// With empty prefs, the first start registers a new player and stores its email.
			Assert.True(ServerSaid("registered player"));
			string email = binder.GetInstance<AccountPrefsController>().GetZoneString(PreferenceKey.AccountEmail);
			Assert.False(string.IsNullOrEmpty(email));

			binder = StartAndLogIn(out loggedIn, out finished);
			Assert.True(loggedIn);
			Assert.True(finished);
			// The second start logs in as player 1 with the stored email instead of registering
			// another player.
			Assert.True(ServerSaid("logged in player 1 " + email));
			Assert.DoesNotContain("registered player 2", serverLog.ToString());
		}

		[Fact]
		public void AClientBelowTheServersVersionIsSentToTheStoreAndStaysOffline()
		{
			// With this minimum set, the test expects the update dialog and the store link instead
			// of a login.
			server.MinClientVersion = 1028000;
			server.StoreUpdateUrl = "store://update";
			string log = string.Empty;
			Application.LogCallback onLog = (text, stack, type) => log += text + "\n";
			Application.logMessageReceived += onLog;
			try
			{
				EngineLoop.Reset();
				new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
				var watch = Stopwatch.StartNew();
				// Waits until the store link is opened, or until ten seconds pass.
				while (!log.Contains("OpenURL") && watch.ElapsedMilliseconds < 10000)
				{
					EngineLoop.RunFrame();
					Thread.Sleep(5);
				}
				// Twenty more frames give the client time to try a reconnect, which must not
				// appear in the log.
				EngineLoop.RunFrames(20);
			}
			finally
			{
				Application.logMessageReceived -= onLog;
			}
			Assert.True(ServerSaid("-> result 1"));
			Assert.Contains("Native confirmation (Default): general_updateAvailable_title", log);
			Assert.Contains("OpenURL: store://update", log);
			Assert.DoesNotContain("registered player", serverLog.ToString());
			Assert.DoesNotContain("reconnecting", log);
		}

		[Fact]
		public void AStoredAccountWithAWrongPasswordIsRefused()
		{
			IInjectionBinder binder = StartAndLogIn(out bool loggedIn, out bool finished);
			Assert.True(loggedIn);
			// Overwrites the stored password, so the second start logs in with wrong credentials.
			binder.GetInstance<AccountPrefsController>().SaveZoneString(PreferenceKey.AccountPassword, "not-the-password");
			string warnings = string.Empty;
			Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Warning) warnings += text + "\n"; };
			Application.logMessageReceived += onLog;
			try
			{
				StartAndLogIn(out loggedIn, out finished);
			}
			finally
			{
				Application.logMessageReceived -= onLog;
			}
			Assert.True(ServerSaid("login refused, wrong password"));
			Assert.False(loggedIn);
			// A refused login neither succeeds nor reaches the screen-animation toggle.
			Assert.False(finished);
			// AccountLoginResponseCommand logs the refused password (sub error 4002).
			Assert.Contains("subErrorId=" + AccountExtLogVOSubErrorID.LoginPasswordFailed, warnings);
		}

		[Fact]
		public void AnAccountSwitchChecksTheCredentialsOnASecondConnectionAndRestarts()
		{
			IInjectionBinder binder = StartAndLogIn(out bool loggedIn, out bool finished);
			var prefs = binder.GetInstance<AccountPrefsController>();
			bool restarted = false;
			binder.GetInstance<RestartAppSignal>().AddListener(() => restarted = true);
			// Sends the stored credentials for the selected server instance, with
			// IgnoreConfirmation set.
			binder.GetInstance<RequestAccountSwitchSignal>().Dispatch(new AccountSwitchVO
			{
				ServerInstanceVO = binder.GetInstance<GameServerNetworkConfigModel>().SelectedInstanceVO,
				Name = prefs.GetZoneString(PreferenceKey.AccountEmail),
				Password = prefs.GetZoneString(PreferenceKey.AccountPassword),
				IgnoreConfirmation = true
			});
			var watch = Stopwatch.StartNew();
			while (!restarted && watch.ElapsedMilliseconds < 10000)
			{
				EngineLoop.RunFrame();
				Thread.Sleep(5);
			}
			// The switch ends with RestartAppSignal, and the account stays saved.
			Assert.True(restarted);
			Assert.True(prefs.HaveSavedAccount);
		}
	}
}
