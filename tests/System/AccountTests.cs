using System.Collections.Generic;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.account.view.dialog;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.SystemJobs
{
	/// <summary>
	/// The account jobs through the started program against the in-process stand-in, with host/'s
	/// typed and tapped lines: the save-account hint opens the account settings, which change the
	/// login, an email that the server refuses at login opens the forced account switch, whose
	/// erase deletes the account, and the switch dialog restarts the app as the other account,
	/// whose prefs come back.
	/// </summary>
	public class AccountTests
	{
		/// <summary> The settings of a saved account, as the more-options screen (not in the first commit) would open them. </summary>
		static void OpenSettings(GameSession game, IInjectionBinder binder)
		{
			binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AccountSettingsDialog, "Default")), DialogPriority.ForceForeground);
			game.Type("");
		}

		static void Enter(GameSession game, string dialog, string email, string password)
		{
			game.Type("type " + dialog + " emailInput " + email);
			game.Type("type " + dialog + " passwordInput " + password);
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
		public void TheSaveAccountHintOpensTheSettingsWhichRefuseAnInvalidEmailAndSaveTheLogin()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var failures = new List<DataStatusCodeNetwork.DataStatusCodeType>();
				game.Get<AccountChangeFailureSignal>().AddListener(failures.Add);
				var prefs = game.Get<AccountPrefsController>();
				string registered = prefs.GetZoneString(PreferenceKey.AccountEmail);
				game.Type("tap SaveAccountPanel hintButton");
				Assert.True(game.Logged("showing AccountSettingsDialog/Default"));
				game.Type("tap AccountSettingsDialog facebookButton");
				Assert.True(game.Logged("FacebookWrapper: login cancelled"));
				var warning = Object.FindObjectOfType<AccountSettingsDialogView>().transform.Find("warningText").GetComponent<UILocalizeText>();
				Assert.True(warning.gameObject.activeSelf);
				Assert.Equal("account_error_fbLoginErrorOrCancel", warning.text);

				Enter(game, "AccountSettingsDialog", "no-email", "secret1");
				game.Type("tap AccountSettingsDialog saveAccountButton");
				game.RunUntil(() => failures.Count > 0);
				Assert.Equal(DataStatusCodeNetwork.DataStatusCodeType.INVALID_EMAIL_ADRESS, failures[0]);
				Assert.Equal("account_error_invalidEmail", warning.text);
				Assert.Equal(registered, prefs.GetZoneString(PreferenceKey.AccountEmail));

				Enter(game, "AccountSettingsDialog", "first@example.com", "secret1");
				game.Type("tap AccountSettingsDialog saveAccountButton");
				game.RunUntil(() => game.Logged("ResponseSavePlayerPrefsNetwork"));
				Assert.True(game.ServerLogged("login change of player 1 to first@example.com: OK"));
				Assert.Equal("first@example.com", prefs.GetZoneString(PreferenceKey.AccountEmail));
				Assert.Equal("secret1", prefs.GetZoneString(PreferenceKey.AccountPassword));
				Assert.True(prefs.HaveSavedAccount);
				Assert.True(game.Logged("showing ConfirmationDialog/PlayerLoginResponse"));

				// The next start does not show the hint again.
				game.Get<RestartAppSignal>().Dispatch();
				Restarted(game, game.Binder);
				Assert.Single(game.Log, line => line.Contains("showing SaveAccountPanel"));
			}
		}

		[Fact]
		public void AnEmailThatTheLoginRefusesOpensTheForcedAccountSwitchWhoseEraseDeletesTheAccount()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				var prefs = game.Get<AccountPrefsController>();
				prefs.SaveZoneString(PreferenceKey.AccountEmail, "nobody@example.com");
				game.Type("NetworkReconnect");
				game.RunUntil(() => game.Logged("showing SwitchAccountDialog/Default"));
				Assert.True(game.ServerLogged("login refused, unknown account: nobody@example.com"));
				// The forced form: no cancel button.
				Assert.False(Object.FindObjectOfType<AccountSwitchDialogView>().transform.Find("cancelButton").gameObject.activeSelf);

				game.Type("tap SwitchAccountDialog EraseAccount");
				game.RunUntil(() => game.Logged("showing ConfirmationDialog/RequestUserAppRestart"));
				Assert.Equal(string.Empty, prefs.GetZoneString(PreferenceKey.AccountEmail));
				game.Type("tap ConfirmationDialog general_ok_button");
				Assert.True(EngineLoop.QuitRequested);
			}
		}

		[Fact]
		public void TheSwitchDialogRestartsAsTheOtherAccountWhosePrefsComeBackAndSwitchesBack()
		{
			using (GameSession game = GameSession.StartInCastle())
			{
				// The first account has tutorial progress and saves its login, which saves its prefs on the server.
				const string tutorials = "1:1";
				game.Get<AccountPrefsController>().SaveZoneString(PreferenceKey.TutorialSaveState, tutorials);
				game.Type("tap SaveAccountPanel hintButton");
				Enter(game, "AccountSettingsDialog", "first@example.com", "secret1");
				game.Type("tap AccountSettingsDialog saveAccountButton");
				game.RunUntil(() => game.Logged("ResponseSavePlayerPrefsNetwork"));

				// Another device: no prefs, a second account.
				game.Type("PrefsDeleteAll");
				game.Get<RestartAppSignal>().Dispatch();
				IInjectionBinder binder = Restarted(game, game.Binder);
				Assert.True(game.ServerLogged("logged in player 2"));
				var prefs = binder.GetInstance<AccountPrefsController>();
				string secondEmail = prefs.GetZoneString(PreferenceKey.AccountEmail), secondPassword = prefs.GetZoneString(PreferenceKey.AccountPassword);
				Assert.NotEqual(tutorials, prefs.GetZoneString(PreferenceKey.TutorialSaveState));

				// The second account is not saved: its hint opens the settings, and the switch asks first.
				// Its button stays inert for too short an email and no password.
				game.Type("tap SaveAccountPanel hintButton");
				game.Type("tap AccountSettingsDialog switchAccountButton");
				game.Type("type SwitchAccountDialog emailInput a@b");
				game.Type("tap SwitchAccountDialog switchAccountButton");
				Assert.False(game.Logged("hid SwitchAccountDialog"));
				Enter(game, "SwitchAccountDialog", "first@example.com", "secret1");
				game.Type("tap SwitchAccountDialog switchAccountButton");
				game.Type("tap SwitchAccountConfirmDialog Confirm");
				binder = Restarted(game, binder);
				Assert.Equal(1, binder.GetInstance<IGameEntityModelReader>().OwnPlayer.GameEntityToken.EntityId);
				prefs = binder.GetInstance<AccountPrefsController>();
				Assert.Equal(tutorials, prefs.GetZoneString(PreferenceKey.TutorialSaveState));
				Assert.Equal(1, prefs.GetZoneInt(PreferenceKey.ServerSavedPrefsCount));
				Assert.Equal(1, prefs.GetZoneInt(PreferenceKey.AccountPlayerID));

				OpenSettings(game, binder);
				game.Type("tap AccountSettingsDialog switchAccountButton");
				Enter(game, "SwitchAccountDialog", secondEmail, secondPassword);
				game.Type("tap SwitchAccountDialog switchAccountButton");
				binder = Restarted(game, binder);
				Assert.Equal(2, binder.GetInstance<IGameEntityModelReader>().OwnPlayer.GameEntityToken.EntityId);
				Assert.Equal(secondEmail, binder.GetInstance<AccountPrefsController>().GetZoneString(PreferenceKey.AccountEmail));
			}
		}
	}
}
