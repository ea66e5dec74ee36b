using com.elroria.warlands.platform.model;
using com.elroria.warlands.platform.platforms;
using com.elroria.warlands.startup;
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
            EngineLoop.Reset();
            GameStrangeContextView view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            EngineLoop.RunFrames(2);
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
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
