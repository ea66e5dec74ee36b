using System.Collections.Generic;
using com.elroria.warlands.account;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.account.view.dialog;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.SystemJobs
{
	/// <summary>
	/// The account jobs through the started program against the in-process stand-in: the account
	/// settings (opened as the more-options screen, which is not in the first commit, would open
	/// them) change the login, an email that the server refuses at login leads to the account
	/// switch, and a switch restarts the app as the other account, whose prefs come back.
	/// </summary>
	public class AccountTests
	{
		static void Save(AccountSettingsDialogView view, string email, string password)
		{
			view.transform.Find("emailInput").GetComponent<InputField>().text = email;
			view.transform.Find("passwordInput").GetComponent<InputField>().text = password;
			view.UI_SaveAccountClicked();
		}

		/// <summary> The root context that the restarted start scene runs, once its castle is loaded. </summary>
		static IInjectionBinder Restarted(GameSession game, IInjectionBinder previous)
		{
			IInjectionBinder binder = previous;
			game.RunUntil(() =>
			{
				var view = Object.FindObjectOfType<GameStrangeContextView>();
				binder = view != null ? ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder : previous;
				return binder != previous;
			});
			ISceneModelReader scenes = binder.GetInstance<ISceneModelReader>();
			game.RunUntil(() => scenes.ActiveScene == SceneEnum.Location && !scenes.IsLoading);
			return binder;
		}

		[Fact]
		public void TheAccountSettingsChangeTheLoginAndAnInvalidEmailIsRefused()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var failures = new List<DataStatusCodeNetwork.DataStatusCodeType>();
				game.Get<AccountChangeFailureSignal>().AddListener(failures.Add);
				var prefs = game.Get<AccountPrefsController>();
				string registered = prefs.GetZoneString(PreferenceKey.AccountEmail);
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AccountSettingsDialog, "Default")), DialogPriority.ForceForeground);
				game.Type("");
				var view = Object.FindObjectOfType<AccountSettingsDialogView>();

				Save(view, "no-email", "secret1");
				game.RunUntil(() => failures.Count > 0);
				Assert.Equal(DataStatusCodeNetwork.DataStatusCodeType.INVALID_EMAIL_ADRESS, failures[0]);
				Assert.Equal(registered, prefs.GetZoneString(PreferenceKey.AccountEmail));

				Save(view, "first@example.com", "secret1");
				game.RunUntil(() => game.Logged("ResponseSavePlayerPrefsNetwork"));
				Assert.True(game.ServerLogged("login change of player 1 to first@example.com: OK"));
				Assert.Equal("first@example.com", prefs.GetZoneString(PreferenceKey.AccountEmail));
				Assert.Equal("secret1", prefs.GetZoneString(PreferenceKey.AccountPassword));
				Assert.True(prefs.HaveSavedAccount);
				Assert.True(game.Logged("showing ConfirmationDialog/PlayerLoginResponse"));
			}
		}

		[Fact]
		public void AnEmailThatTheLoginRefusesOpensTheForcedAccountSwitchWithErase()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var opened = new List<OpenDialogVO>();
				game.Get<OpenDialogSignal>().AddListener((vo, priority) => opened.Add(vo));
				game.Get<AccountPrefsController>().SaveZoneString(PreferenceKey.AccountEmail, "nobody@example.com");
				game.Type("NetworkReconnect");
				game.RunUntil(() => opened.Exists(vo => vo.Id.AssetId == DialogConstants.SwitchAccountDialog));
				var switchVO = (AccountSwitchDialogVO)opened.Find(vo => vo.Id.AssetId == DialogConstants.SwitchAccountDialog).Properties;
				Assert.True(switchVO.ShowResetAccount);
				Assert.True(game.ServerLogged("login refused, unknown account: nobody@example.com"));
			}
		}

		[Fact]
		public void ASwitchRestartsAsTheOtherAccountWhosePrefsComeBackAndASecondSwitchGoesBack()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// The first account has tutorial progress and saves its login, which saves its prefs on the server.
				const string tutorials = "1:1";
				game.Get<AccountPrefsController>().SaveZoneString(PreferenceKey.TutorialSaveState, tutorials);
				game.Get<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AccountSettingsDialog, "Default")), DialogPriority.ForceForeground);
				game.Type("");
				Save(Object.FindObjectOfType<AccountSettingsDialogView>(), "first@example.com", "secret1");
				game.RunUntil(() => game.Logged("ResponseSavePlayerPrefsNetwork"));

				// Another device: no prefs, a second account.
				game.Type("PrefsDeleteAll");
				game.Get<RestartAppSignal>().Dispatch();
				IInjectionBinder binder = Restarted(game, game.Binder);
				Assert.True(game.ServerLogged("logged in player 2"));
				var prefs = binder.GetInstance<AccountPrefsController>();
				string secondEmail = prefs.GetZoneString(PreferenceKey.AccountEmail), secondPassword = prefs.GetZoneString(PreferenceKey.AccountPassword);
				Assert.NotEqual(tutorials, prefs.GetZoneString(PreferenceKey.TutorialSaveState));

				binder.GetInstance<RequestAccountSwitchSignal>().Dispatch(new AccountSwitchVO
				{
					ServerInstanceVO = binder.GetInstance<GameServerNetworkConfigModel>().SelectedInstanceVO,
					Name = "first@example.com",
					Password = "secret1",
					IgnoreConfirmation = true
				});
				binder = Restarted(game, binder);
				Assert.Equal(1, binder.GetInstance<IGameEntityModelReader>().OwnPlayer.GameEntityToken.EntityId);
				prefs = binder.GetInstance<AccountPrefsController>();
				Assert.Equal(tutorials, prefs.GetZoneString(PreferenceKey.TutorialSaveState));
				Assert.Equal(1, prefs.GetZoneInt(PreferenceKey.ServerSavedPrefsCount));

				binder.GetInstance<RequestAccountSwitchSignal>().Dispatch(new AccountSwitchVO
				{
					ServerInstanceVO = binder.GetInstance<GameServerNetworkConfigModel>().SelectedInstanceVO,
					Name = secondEmail,
					Password = secondPassword
				});
				binder = Restarted(game, binder);
				Assert.Equal(2, binder.GetInstance<IGameEntityModelReader>().OwnPlayer.GameEntityToken.EntityId);
				Assert.Equal(secondEmail, binder.GetInstance<AccountPrefsController>().GetZoneString(PreferenceKey.AccountEmail));
			}
		}
	}
}
