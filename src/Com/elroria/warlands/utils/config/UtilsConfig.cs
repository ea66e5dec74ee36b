using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.startup.strange;
using com.elroria.warlands.utils.stats.controller;
using com.elroria.warlands.utils.stats.signal;
using com.elroria.warlands.utils.stats.view;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.utils.config
{
    /// <summary>
    /// Binds the signals that UtilsInitCommand hands to the debug console commands and that no
    /// other config binds: the ping request that PingConsoleCommands dispatches, and the stats
    /// view opener, which runs OpenStatsViewCommand, and the stats view with its mediator.
    /// </summary>
    public class UtilsConfig : AStrangeConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);
            BindSingleton<PingRequestSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);
            commandBinder.Bind<OpenStatsViewSignal>().To<OpenStatsViewCommand>();
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);
            mediationBinder.BindView<StatsView>().To<StatsMediator>();
        }
    }
}
