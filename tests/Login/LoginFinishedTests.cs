/*
 * Runs the login finished command on its own against a hand-built injection binder, which supplies
 * every model and signal the command pulls in. A listener on the send signal records the type of
 * each request the command sends. Each call to Finish serializes a reply with the given status,
 * rebinds it as the current server command and executes a newly built command. Each test instance
 * writes its player prefs to its own temporary JSON file, which Dispose deletes. The single test
 * runs an error reply and then an OK reply against the same binder and prefs, so the second run
 * sees what the first one stored.
 */
using System.Collections.Generic;
using System.IO;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.gameplay.moreOptions;
using com.elroria.warlands.network.controller;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Login
{
	/// <summary>
	/// The login finished reply sets the animation defaults from the device and asks for the
	/// player prefs only when its status is OK.
	/// </summary>
	public class LoginFinishedTests : System.IDisposable
	{
		/// <summary>
		/// The only container here: the command's dependencies come from these bindings, so a type
		/// it needs but that is left unbound makes building the command fail.
		/// </summary>
		readonly InjectionBinder binder = new InjectionBinder();
		/// <summary>
		/// Request types in send order; the assertion compares the whole sequence, so a repeated
		/// send would also fail it.
		/// </summary>
		readonly List<DataMobileCommandType> sent = new List<DataMobileCommandType>();

		public LoginFinishedTests()
		{
			// A random name per test instance keeps prefs from other instances or earlier runs out
			// of this one; the path is static, which is why Dispose clears it.
			EngineLoop.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "login-prefs-" + Path.GetRandomFileName() + ".json");
			binder.Bind<IInjectionBinder>().ToValue(binder);
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			// One singleton answers both the concrete type and the interface, so code injecting
			// either one sees the same stored values.
			binder.Bind<PreferenceModel>().Bind<IPreferenceModel>().To<PreferenceModel>().ToSingleton();
			// Bound by value, so every consumer gets this one config with its selected server
			// instance already set.
			binder.Bind<GameServerNetworkConfigModel>().ToValue(new GameServerNetworkConfigModel { SelectedInstanceVO = new ServerInstanceVO { ZoneId = 3 } });
			binder.Bind<AccountPrefsController>().ToSingleton();
			binder.Bind<DeviceInfoModel>().ToSingleton();
			binder.Bind<SendServerMessageSignal>().ToSingleton();
			binder.Bind<GameAnimationsToggledSignal>().ToSingleton();
			binder.Bind<ScreenAnimationsToggledSignal>().ToSingleton();
			binder.Bind<LockConditionVO>().ToValue(new LockConditionVO());
			binder.Bind<OpenDialogSignal>().ToSingleton();
			binder.Bind<LockSystemModel>().ToSingleton();
			binder.Bind<GameEntityModel>().ToValue(new GameEntityModel());
			binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
			// Bound without ToSingleton, so each GetInstance in Finish builds and injects a new
			// command.
			binder.Bind<LoginFinishedCommand>().To<LoginFinishedCommand>();
			// Only the message type is kept; the request and its lock condition are ignored.
			binder.GetInstance<SendServerMessageSignal>().AddListener((type, request, lockCondition) => sent.Add(type));
		}

		public void Dispose()
		{
			// File.Delete does not throw when the file was never written.
			File.Delete(EngineLoop.PlayerPrefsPath);
			// Keeps this instance's path from carrying over into other tests through the static.
			EngineLoop.PlayerPrefsPath = null;
		}

		void Finish(DataStatusCodeNetwork.DataStatusCodeType status)
		{
			// The status is the only field set on the reply; the test's two runs differ only in
			// it.
			var reply = new ResponseLoginFinishedNetwork { StatusCode = new DataStatusCodeNetwork { Value = status } };
			// Unbinding first lets the second call in a test replace the reply that the first call
			// bound.
			binder.Unbind<BinaryServerCommand>();
			// The command id is the int value of LoginFinished and the payload is the serialized
			// reply.
			binder.Bind<BinaryServerCommand>().ToValue(new BinaryServerCommand((int)DataMobileCommandType.LoginFinished, ResponseLoginFinishedNetwork.SerializeToBytes(reply)));
			binder.GetInstance<LoginFinishedCommand>().Execute();
		}

		[Fact]
		public void OnlyAnOkReplyRequestsThePlayerPrefsButBothSetTheAnimationDefaults()
		{
			// The same singleton the command uses, so its stored values can be checked after each
			// run.
			var prefs = binder.GetInstance<AccountPrefsController>();
			bool? screenAnimations = null;
			binder.GetInstance<ScreenAnimationsToggledSignal>().AddListener(on => screenAnimations = on);
			// The resolution is set before each run: with 800 by 480 the first run reports screen
			// animations off, with 1280 by 720 and a saved true the second reports them on.
			Screen.SetResolution(800, 480, false);

			Finish(DataStatusCodeNetwork.DataStatusCodeType.INVALID_PLAYER);

			// An error status sends no request at all.
			Assert.Empty(sent);
			Assert.False(screenAnimations);
			// The game animations key is stored even though the reply was refused.
			Assert.True(prefs.HasZoneKey(PreferenceKey.GameAnimationsEnabledBool));

			Screen.SetResolution(1280, 720, false);
			prefs.SaveZoneBool(PreferenceKey.ScreenAnimationsEnabledBool, true);
			Finish(DataStatusCodeNetwork.DataStatusCodeType.OK);

			// Exactly one request is expected in total, since nothing was sent during the first
			// run.
			Assert.Equal(new[] { DataMobileCommandType.LoadPlayerPrefs }, sent);
			Assert.True(screenAnimations);
			// After both runs the stored game animations value reads false.
			Assert.False(prefs.GetZoneBool(PreferenceKey.GameAnimationsEnabledBool));
		}
	}
}
