/*
 * Exposes debug console commands that delete all preferences, mark every tutorial finished or drop
 * the stored tutorial progress. The handlers are static and private, so Register must hand over
 * the models first. It stores them in static fields and then registers this class's handler
 * methods with the console.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.tutorial;
using Opencoding.CommandHandlerSystem;
using UnityEngine;

namespace com.elroria.warlands.preferences.console
{
	/// <summary>
	/// Debug console commands on the stored preferences and the tutorial progress kept in them.
	/// </summary>
	public class PreferencesConsoleCommands
	{
		/// <summary>
		/// These stay null until Register sets them, and each handler dereferences one of them.
		/// </summary>
		private static IPreferenceModel preferenceModel;
		private static TutorialFSMManager tutorialManager;
		private static AccountPrefsController accountPrefsController;

		/// <summary>
		/// Must run before any command; the handlers read the static fields set here.
		/// </summary>
		public static void Register(IPreferenceModel model, TutorialFSMManager manager, AccountPrefsController prefsController)
		{
			preferenceModel = model;
			tutorialManager = manager;
			accountPrefsController = prefsController;
			// Registration comes after the fields are set, so no handler can be invoked while they
			// are still null.
			CommandHandlers.RegisterCommandHandlers(typeof(PreferencesConsoleCommands));
		}

		[CommandHandler(Description = "Deletes all stored preferences (accounts of every zone, tutorial progress, settings)")]
		private static void PrefsDeleteAll()
		{
			preferenceModel.DeleteAll();
			// Save follows the deletion so the emptied state is stored, just as TutorialFinishAll
			// saves after its change.
			preferenceModel.Save();
			Debug.Log("All preferences deleted");
		}

		[CommandHandler(Description = "Stores every tutorial of the configuration as finished for the current zone (takes effect on the next start)")]
		private static void TutorialFinishAll()
		{
			tutorialManager.FinishAllTutorials();
			preferenceModel.Save();
			Debug.Log("All tutorials stored as finished");
		}

		[CommandHandler(Description = "Deletes the stored tutorial progress of the current zone (takes effect on the next start)")]
		private static void TutorialResetProgress()
		{
			accountPrefsController.DeleteKey(PreferenceKey.TutorialSaveState);
			Debug.Log("Tutorial progress deleted");
		}
	}
}
