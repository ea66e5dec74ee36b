using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player.signal;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.ranking.config
{
    /// <summary>
    /// Wires up the ranking dialog and its tabs with the player and alliance ranking tables, the
    /// running points events, the ranking signals, the single rank request and the ranking
    /// replies.
    /// </summary>
    public class RankingConfig : AGameplayConfig
    {
        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            base.SetupMediatorBindings(mediationBinder);

            mediationBinder.BindView<RankingDialogView>().To<RankingDialogMediator>();
            mediationBinder.BindView<RankingTabView>().To<RankingTabMediator>();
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
            BindSingleton<PointsEventModel>(injectionBinder);
            BindSingleton<PointsEventPlayerRankingUpdatedSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);
            commandBinder.Bind<GetSinglePlayerRankSignal>().To<GetSinglePlayerRankCommand>();
        }

        protected override void SetupServerCommandBindings()
        {
            base.SetupServerCommandBindings();
            MapServerCommand<GetPlayerRankingResponseCommand>(DataMobileCommandType.GetPlayerRanking);
            MapServerCommand<GetAllianceRankingResponseCommand>(DataMobileCommandType.GetAllianceRanking);
            MapServerCommand<GetSinglePlayerRankResponseCommand>(DataMobileCommandType.GetSinglePlayerRank);
            MapServerCommand<GetSingleAllianceRankResponseCommand>(DataMobileCommandType.GetSingleAllianceRank);
        }

        /// <summary>
        /// The ranking tab offers the level brackets of the balancing data from its first opening,
        /// so their tables are built once here.
        /// </summary>
        public override void SetupCustomThings(IInjectionBinder injectionBinder, ICommandBinder commandBinder)
        {
            base.SetupCustomThings(injectionBinder, commandBinder);
            injectionBinder.GetInstance<PlayerRankingModel>().BuildLevelBracketCache(injectionBinder.GetInstance<BalancingXmlModel>());
        }
    }
}
