/*
 * A save request and a load reply are passed between the prefs commands. SavePrefsToServerCommand
 * stores the zone prefs and a save count, then sends a request; the listener on
 * SendServerMessageSignal keeps that request's Prefs string. LoadFromServer wraps a string in a
 * serialized OK reply and runs LoadPrefsFromServerResponseCommand on it. Player prefs live in a
 * temp file that is new for each test instance and deleted on Dispose.
 */
using System.IO;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.preferences.controller;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using UnityEngine;
using Xunit;

namespace Tests.Utils
{
	/// <summary>
	/// The zone's preferences go to the server with a save count; a load takes the server copy
	/// only when its count is above the local one (after a reinstall), never an older copy.
	/// </summary>
	public class ServerSavedPrefsTests : System.IDisposable
	{
		readonly InjectionBinder binder = new InjectionBinder();
		readonly AccountPrefsController prefs;
		/// <summary>
		/// The Prefs string of the latest save request, later fed back through LoadFromServer as
		/// the server's copy.
		/// </summary>
		string sentPrefs;

		public ServerSavedPrefsTests()
		{
			// A random file name keeps the prefs of parallel or earlier tests apart.
			EngineLoop.PlayerPrefsPath = Path.Combine(Path.GetTempPath(), "w2utils-prefs-" + Path.GetRandomFileName() + ".json");
			binder.Bind<IInjectionBinder>().ToValue(binder);
			binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			binder.Bind<PreferenceModel>().Bind<IPreferenceModel>().To<PreferenceModel>().ToSingleton();
			// Zone 7 is the zone that zone-scoped keys such as the tutorial state and the save
			// count are stored under.
			binder.Bind<GameServerNetworkConfigModel>().ToValue(new GameServerNetworkConfigModel { SelectedInstanceVO = new ServerInstanceVO { ZoneId = 7 } });
			binder.Bind<AccountPrefsController>().ToSingleton();
			binder.Bind<SendServerMessageSignal>().ToSingleton();
			binder.Bind<LockConditionVO>().ToValue(new LockConditionVO());
			binder.Bind<OpenDialogSignal>().ToSingleton();
			binder.Bind<LockSystemModel>().ToSingleton();
			binder.Bind<GameEntityModel>().ToValue(new GameEntityModel());
			binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
			binder.Bind<LoadSceneSignal>().ToSingleton();
			binder.Bind<SavePrefsToServerCommand>().To<SavePrefsToServerCommand>();
			binder.Bind<LoadPrefsFromServerResponseCommand>().To<LoadPrefsFromServerResponseCommand>();
			// The cast assumes only save requests go out on this signal during these tests.
			binder.GetInstance<SendServerMessageSignal>().AddListener((type, request, lockCondition) => sentPrefs = ((RequestSavePlayerPrefsNetwork)request).Prefs);
			prefs = binder.GetInstance<AccountPrefsController>();
		}

		public void Dispose()
		{
			// Removes the temp prefs file and clears the path so other tests do not reuse it.
			File.Delete(EngineLoop.PlayerPrefsPath);
			EngineLoop.PlayerPrefsPath = null;
		}

		/// <summary>
		/// The BinaryServerCommand binding is replaced on each call so the load command reads this
		/// reply. Command type 0 is passed because the load command is run directly rather than
		/// routed by type.
		/// </summary>
		void LoadFromServer(string serverPrefs)
		{
			var reply = new ResponseLoadPlayerPrefsNetwork
			{
				StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK },
				Prefs = serverPrefs
			};
			binder.Unbind<BinaryServerCommand>();
			binder.Bind<BinaryServerCommand>().ToValue(new BinaryServerCommand(0, ResponseLoadPlayerPrefsNetwork.SerializeToBytes(reply)));
			binder.GetInstance<LoadPrefsFromServerResponseCommand>().Execute();
		}

		[Fact]
		public void OnlyANewerServerCopyReplacesTheLocalTutorialState()
		{
			prefs.SaveZoneString(PreferenceKey.TutorialSaveState, "saved");
			binder.GetInstance<SavePrefsToServerCommand>().Execute();
			// The first save raises the zone's save count from none to 1, and that count travels
			// inside sentPrefs.
			Assert.Equal(1, prefs.GetZoneInt(PreferenceKey.ServerSavedPrefsCount));

			prefs.SaveZoneString(PreferenceKey.TutorialSaveState, "local");
			// The server copy's count of 1 is not above the local count of 1, so the newer local
			// value "local" is kept.
			LoadFromServer(sentPrefs);
			Assert.Equal("local", prefs.GetZoneString(PreferenceKey.TutorialSaveState));

			// DeleteAll removes the local count as well. The server copy's count of 1 is then
			// above the local one, so the copy is loaded, and its count comes with it.
			binder.GetInstance<IPreferenceModel>().DeleteAll();
			LoadFromServer(sentPrefs);
			Assert.Equal("saved", prefs.GetZoneString(PreferenceKey.TutorialSaveState));
			Assert.Equal(1, prefs.GetZoneInt(PreferenceKey.ServerSavedPrefsCount));
		}
	}
}
