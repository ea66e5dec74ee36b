using com.elroria.warlands.gameplay.network.controller;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace com.elroria.warlands.gameplay.ranking.config
{
    /// <summary>
    /// Wires up the ranking dialog with the player and alliance ranking tables and the ranking
    /// signals.
    /// </summary>
    public class RankingConfig : AGameplayConfig
    {
        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);

            mediationBinder.BindView<RankingDialogView>().To<RankingDialogMediator>();
        }

        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);

            // Singletons, so the tables that the replies fill are the ones the dialog clears on
            // close.
            BindSingleton<PlayerRankingModel>(injectionBinder);
            BindSingleton<AllianceRankingModel>(injectionBinder);
            BindSingleton<RankingUpdatedSignal>(injectionBinder);
            BindSingleton<SingleRankingUpdatedSignal>(injectionBinder);
            BindSingleton<RankingCleanupSignal>(injectionBinder);
        }
    }
}
