/*
 * A startup command that registers the console command sets for device info, locking, preferences,
 * ping, fog of war, cheats, toasts, notifications, UI, logging, network, world map, location and
 * stats. Each set receives only the injected model, signal, manager or binder it needs. The
 * injected properties have private getters, so their values can only be read inside this command.
 */
using com.elroria.warlands.commons.console;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.gameplay.location.console;
using com.elroria.warlands.gameplay.location.view.castleview;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.locationViewEffects.controller;
using com.elroria.warlands.network.console;
using com.elroria.warlands.network.lockSystem.console;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.preferences.console;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.preferences.model;
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.stats;
using com.elroria.warlands.utils.stats.signal;
using strange.extensions.injector.api;

namespace com.elroria.warlands.utils
{
    public class UtilsInitCommand : AStrangeInitCommand    {

        #region injection

       /// <summary>
       /// The binder is handed to the command sets that resolve their own dependencies, such as
       /// cheats, world map and location.
       /// </summary>
       [Inject]
        public IInjectionBinder InjectionBinder
        {
            private get;
            set;
        }

        [Inject]
        public PingRequestSignal PingRequestSignal
        {
            private get;
            set;
        }

        [Inject]
        public ToggleFogOfWarSignal ToggleFogOfWarSignal
        {
            private get;
            set;
        }

        [Inject]
        public IDeviceInfoModel DeviceInfoModel
        {
            private get;
            set;
        }

        [Inject]
        public IPreferenceModel PreferenceModel
        {
            private get;
            set;
        }

        [Inject]
        public ShowToastSignal ShowToastSignal
        {
            private get;
            set;
        }

        [Inject]
        public LockSystemModel LockSystemModel
        {
            private get;
            set;
        }

        [Inject]
        public OpenStatsViewSignal OpenStatsViewSignal
        {
            private get;
            set;
        }

        [Inject]
        public ILohmClient LohmClient
        {
            private get;
            set;
        }

        [Inject]
        public TutorialFSMManager TutorialManager
        {
            private get;
            set;
        }

        [Inject]
        public AccountPrefsController AccountPrefsProvider
        {
            private get;
            set;
        }        

        #endregion

        #region public

        /// <summary>
        /// Execute does nothing except register the console commands.
        /// </summary>
        public override void Execute()
        {
            RegisterConsoleCommands();
        }

        #endregion

        #region private

        private void RegisterConsoleCommands()
        {
            // This call and the UI call use the inherited lower-case injectionBinder member, not
            // the InjectionBinder property.
            DeviceInfoConsoleCommands.Register(injectionBinder);
            LockSystemConsoleCommands.Register(LockSystemModel);
            // The preferences commands also receive the tutorial manager and the account
            // preferences controller.
            PreferencesConsoleCommands.Register(PreferenceModel, TutorialManager, AccountPrefsProvider);
            PingConsoleCommands.Register(PingRequestSignal);
            FogOfWarConsoleCommands.Register(ToggleFogOfWarSignal);
            CheatsConsoleCommands.Register(InjectionBinder);
            ToastConsoleCommands.Register(ShowToastSignal);
            // The notification and logging command sets register without any arguments.
            NotificationsConsoleCommands.Register();
            UIConsoleCommands.Register(injectionBinder);
            GGLogConsoleCommand.Register();
            NetworkConsoleCommands.Register(LohmClient);
            WorldMapConsoleCommands.Register(InjectionBinder);
            LocationConsoleCommands.Register(InjectionBinder);
            StatsConsoleCommands.Register(OpenStatsViewSignal);
        }

        #endregion
    }
}
