/*
 * Prepares the tutorial system at startup. It initializes the registry model and loads the saved
 * tutorial string into TutorialModel, then removes the stored save if the model's version is below
 * the configured one. It binds one command per configured action type and finally passes the
 * injection binder to TutorialFSMManager, which needs it before its Start runs.
 */
using com.elroria.warlands.account.controller;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.preferences;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.startup.strange;
using System;

namespace com.elroria.warlands.tutorial
{
    public class TutorialSystemInitCommand : AStrangeInitCommand
    {
        [Inject]
        public TutorialModel TutorialModel { private get; set; }

        [Inject]
        public TutorialCommandModel TutorialCommandModel { private get; set; }

        [Inject]
        public TutorialRegistryComponentsModel TutorialRegistryComponentsModel { private get; set; }

        [Inject]
        public TutorialFSMManager TutorialFSMManager { private get; set; }

        [Inject]
        public IPreferenceModel PreferenceModel { private get; set; }

        [Inject]
        public AccountPrefsController AccountPrefsController { private get; set; }

        private TutorialActionConfiguration actionConfig;
        
        public override void Execute()
        {
            TutorialRegistryComponentsModel.Init();

            actionConfig = GameConfigurations.Instance.TutorialConfiguration.ActionConfiguration;

            string tutorialSaveString = AccountPrefsController.GetSavedTutorialsPrefsString();
            TutorialModel.Initialize(GameConfigurations.Instance.TutorialConfiguration, tutorialSaveString);

            if (TutorialModel.TutorialVersion < GameConfigurations.Instance.TutorialConfiguration.Version)
            {
                EmptySavedTutorialsPrefsString();
            }

            foreach (TutorialActionConfiguration.TutorialActionConfigEntry configurationEntry in actionConfig.ActionConfigurations)
            {
                MapTutorialCommand(configurationEntry.Type, configurationEntry.Command.Type);
            }
            TutorialFSMManager.SetInjectionBinder(injectionBinder);
        }

        /// <summary>
        /// Removes the tutorial save state from both the account zone prefs and the general
        /// preference store. Each delete runs only when its key exists, so a missing key is not an
        /// error.
        /// </summary>
        private void EmptySavedTutorialsPrefsString()
        {
            if (AccountPrefsController.HasZoneKey(PreferenceKey.TutorialSaveState))
            {
                AccountPrefsController.DeleteKey(PreferenceKey.TutorialSaveState);
            }

            // Legacy behaviour
            if (PreferenceModel.HasKey(PreferenceKey.TutorialSaveState))
            {
                PreferenceModel.DeleteKey(PreferenceKey.TutorialSaveState);
            }
        }

        /// <summary>
        /// Each action type gets its own TutorialActionSignal bound to its command type.
        /// TutorialFSMManager.ExecuteActionCommand later finds it in TutorialCommandModel and
        /// dispatches it.
        /// </summary>
        protected void MapTutorialCommand(TutorialActionType type, System.Type commandType)
        {
            TutorialActionSignal tacs = new TutorialActionSignal();
            commandBinder.Bind(tacs).To(commandType);

            TutorialCommandModel.RegisterSignal(type, tacs);
        }
    }
}
