/*
 * Launches the game's root context by adding GameStrangeContextView to a new GameObject and
 * stepping the engine loop, then inspects what its startup commands bound and set. Each test gets
 * the injection binder from StartRootContext and resets EngineLoop in a finally block, so a
 * failing assertion still tears down. The checks cover the platform, environment and locale
 * models, the tutorial configuration, and console commands that the init commands register.
 */
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.environment.environments.enums;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.platform.model;
using com.elroria.warlands.platform.platforms;
using com.elroria.warlands.startup;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.reputation.utils.provider;
using com.elroria.warlands.tutorial;
using com.elroria.warlands.externalLogging.model.logVO;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.uiSystem;
using Opencoding.CommandHandlerSystem;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.Start
{
    public class StartTests
    {
        /// <summary>
        /// Starts the root context as host/ does: the start scene's root object with
        /// GameStrangeContextView, then frames.
        /// </summary>
        private static IInjectionBinder StartRootContext()
        {
            // Resetting before the view is added means the frames below start from the loop's
            // reset state, whatever an earlier test left.
            EngineLoop.Reset();
            GameStrangeContextView view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            // Two frames give the view's startup and the commands it launches time to run; the
            // assertions in every test depend on those init commands having finished.
            EngineLoop.RunFrames(2);
            // The cast requires the view's context to be a
            // SingleContextSignalCommandMediationContext; any other context type throws
            // InvalidCastException here.
            return ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
        }

        [Fact]
        public void RootContextSetsUpTheConfigsAndRunsTheInitCommands()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                // PlatformConfigCommand binds the model, PlatformDetectionInitCommand then sets it.
                Assert.IsType<AndroidPlatform>(binder.GetInstance<IPlatformModel>().CurrentPlatform);
                // No environment build symbol is set: the fallback environment is bound.
                Assert.Equal(EnvironmentType.DevelopmentUnityEditor, binder.GetInstance<IEnvironment>().Type);
                // LocaleInitCommand reads the device locale (java.util.Locale, from the process
                // culture) and composes it.
                Assert.Matches("^[a-z]{2,3}_", binder.GetInstance<ILocaleModel>().LocaleCode);
                // PlayerConfig and ReputationConfig are set up as well: their singletons are bound.
                Assert.NotNull(binder.GetBinding<OpenPlayerInfoDialogSignal>());
                Assert.NotNull(binder.GetBinding<HonorLevelItemVOProvider>());
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void TutorialInitCommandLoadsTheTutorialConfiguration()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                // TutorialSystemConfigCommand binds the model, TutorialSystemInitCommand fills it.
                Assert.Same(GameConfigurations.Instance.TutorialConfiguration, binder.GetInstance<TutorialModel>().Configuration);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void UtilsInitCommandRegistersTheTypedConsoleCommands()
        {
            IInjectionBinder binder = StartRootContext();
            int logged = 0;
            // Counts every Unity log message while subscribed, whatever its type.
            Application.LogCallback count = (text, stack, type) => logged++;
            try
            {
                ToastVO shown = null;
                // The listener captures the payload, so a non-null value proves the console
                // command dispatched the signal.
                binder.GetInstance<ShowToastSignal>().AddListener(toast => shown = toast);
                Assert.True(CommandHandlers.HandleCommand("ToastShow"));
                Assert.NotNull(shown);

                // Subscribing only after the toast check means only messages sent after
                // LogDisableAll are counted.
                Application.logMessageReceived += count;
                Assert.True(CommandHandlers.HandleCommand("LogDisableAll"));
                GGLog.LogWarning(new EnvironmentExtLogVO("1", "off"), LogMessageType.Network);
                // A warning that still reached Unity's log would raise the count above zero.
                Assert.Equal(0, logged);
            }
            finally
            {
                // Unsubscribing and re-enabling GGLog restore the static logging state that
                // LogDisableAll changed, before later tests run.
                Application.logMessageReceived -= count;
                GGLog.EnableAllLogs();
                EngineLoop.Reset();
            }
        }
    }
}
