/*
 * Fills the four setup hooks of AGameplayConfig for the battle feature. SetupBindings registers
 * the models, VO factories, rock-paper-scissors rules and signals through the base helpers.
 * SetupCommandBindings ties one signal to a command, and SetupMediatorBindings pairs each view
 * type with its mediator. SetupServerCommandBindings maps each incoming DataMobileCommandType to
 * the response command class that handles it. The class keeps no state of its own, so each hook
 * only registers and never reads anything back.
 */
using com.elroria.warlands.battle;
using com.elroria.warlands.gameplay.battles.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Movement;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace com.elroria.warlands.gameplay.battles.config
{
    /// <summary>
    /// Wires heroes and battles on the world map: the hero, battle, boss monster, villain and
    /// outpost models, the factories that build their VOs from the server's views, the signals
    /// the battle and hero replies send, those replies' commands and the battle's removal, and the battle overview dialog
    /// with its battles and heroes tabs, the battle setup and preparation dialogs with the
    /// regiments' rock-paper-scissors rules, and their hero choice.
    /// </summary>
    public class BattlesConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            // HeroModel and VillainModel go through BindSingletonToInterface with IHeroModelReader
            // and IVillainModelReader, while the other three models go through BindSingleton by
            // their own type only.
            BindSingletonToInterface<HeroModel, IHeroModelReader>(injectionBinder);
            BindSingleton<BattleModel>(injectionBinder);
            BindSingleton<BossMonsterModel>(injectionBinder);
            BindSingletonToInterface<VillainModel, IVillainModelReader>(injectionBinder);
            BindSingleton<OutpostModel>(injectionBinder);

            // RockPaperScissorModel sits with the factories and takes BalancingXmlModel by
            // injection, so that model must be bound for its lookups to work.
            BindSingleton<HeroFactory>(injectionBinder);
            BindSingleton<HeroInfoFactory>(injectionBinder);
            BindSingleton<BattleVOFactory>(injectionBinder);
            BindSingleton<BattleParticipantVOFactory>(injectionBinder);
            BindSingleton<RockPaperScissorModel>(injectionBinder);

            // These signals are only registered for injection; none of them gets a command here,
            // so dispatching them runs no command from this config.
            BindSingleton<BattleEndedSignal>(injectionBinder);
            BindSingleton<UpdateBattleInformationSignal>(injectionBinder);
            BindSingleton<BattleStartInformationUpdatedSignal>(injectionBinder);
            BindSingleton<ChangeBattleStatusSignal>(injectionBinder);
            BindSingleton<BattleParticipantUpdated>(injectionBinder);
            BindSingleton<UpdateHeroNetworkSignal>(injectionBinder);
            BindSingleton<RemoveHeroSignal>(injectionBinder);
            BindSingleton<VisibleMovementsNetworkSignal>(injectionBinder);
            BindSingleton<HeroBattleLootUpdatedSignal>(injectionBinder);
            BindSingleton<HeroBattleStrengthUpdatedSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            // Each dispatch of BattleRemoveSignal runs a new BattleRemoveCommand; this is the only
            // signal-to-command binding in this class.
            commandBinder.Bind<BattleRemoveSignal>().To<BattleRemoveCommand>();
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder)
        {
            // Views are matched by type, so each of these six views gets its own mediator when it
            // is created.
            mediationBinder.BindView<BattleOverviewDialogView>().To<BattleOverviewDialogMediator>();
            mediationBinder.BindView<BattleOverviewBattlesTabView>().To<BattleOverviewBattlesTabMediator>();
            mediationBinder.BindView<BattleOverviewHeroesTabView>().To<BattleOverviewHeroesTabMediator>();
            mediationBinder.BindView<BattleSetupDialogView>().To<BattleSetupDialogMediator>();
            mediationBinder.BindView<BattlePreparationDialogView>().To<BattlePreparationDialogMediator>();
            mediationBinder.BindView<BattleHeroListDialogView>().To<BattleHeroListDialogMediator>();
        }

        protected override void SetupServerCommandBindings()
        {
            // Each command type maps to one response class, but one class may serve several types,
            // as BattleInfoNetworkResponseCommand does for BattleInfo and GetPreBattleInfo.
            MapServerCommand<BattleStartNetworkResponseCommand>(DataMobileCommandType.StartBattle);
            MapServerCommand<UpdateBattleNetworkResponseCommand>(DataMobileCommandType.WorldMapUpdateBattle);
            MapServerCommand<BattlesInfoNetworkResponseCommand>(DataMobileCommandType.BattlesInfo);
            MapServerCommand<BattleInfoNetworkResponseCommand>(DataMobileCommandType.BattleInfo);
            MapServerCommand<DefendingCastleToolTierNetworkResponseCommand>(DataMobileCommandType.SetDefendingCastleToolTier);
            MapServerCommand<WorldMapUpdateHeroNetworkResponseCommand>(DataMobileCommandType.WorldMapUpdateHero);
            MapServerCommand<HeroesInfoNetworkResponseCommand>(DataMobileCommandType.HeroesInfo);
            MapServerCommand<GetBattleStrengthHeroNetworkResponseCommand>(DataMobileCommandType.GetBattleStrengthHero);
            MapServerCommand<GetLootHeroNetworkResponseCommand>(DataMobileCommandType.GetLootHero);
            // The preview of an attack (battle id -1) opens the battle setup dialog.
            MapServerCommand<BattleInfoNetworkResponseCommand>(DataMobileCommandType.GetPreBattleInfo);
            // MovementStart is the one entry handled by the generic EntityUpdatesResponseCommand,
            // closed over the ResponseMovementStartNetwork response type.
            MapServerCommand<EntityUpdatesResponseCommand<ResponseMovementStartNetwork>>(DataMobileCommandType.MovementStart);
        }
    }
}
