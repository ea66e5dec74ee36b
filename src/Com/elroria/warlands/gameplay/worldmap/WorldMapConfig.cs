using System.Collections.Generic;
using UnityEngine;
using strange.extensions.injector.api;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.mediation.api;
using com.elroria.warlands.gameplay.castle.signals;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.kingdoms.view;
using com.elroria.warlands.gameplay.location.navigation.signals;
using com.elroria.warlands.gameplay.location.signals;
using com.elroria.warlands.gameplay.lootBubbles.signals;
using com.elroria.warlands.gameplay.lootBubbles.view;
using com.elroria.warlands.gameplay.Pathfinding.Factory;
using com.elroria.warlands.gameplay.postAttack;
using com.elroria.warlands.gameplay.postAttack.controller;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.gameplay.worldmap.signals;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap {
    /// <summary>
    /// Registers the world map's models, signals, commands, mediators and server responses with the
    /// injection framework.
    /// </summary>
    public class WorldMapConfig : AGameplayConfig {
        public override void SetupBindings(IInjectionBinder injectionBinder) {
            base.SetupBindings(injectionBinder);

            //models and services
            BindSingletonToInterface<WorldMapDataService, IWorldMapDataService>(injectionBinder);
            // Bound to a reader interface so injected consumers get the same singleton through a
            // read-only view.
            BindSingletonToInterface<TerrainDataModel, ITerrainDataModelReader>(injectionBinder);
            BindSingletonToInterface<WorldMapCameraStatusModel, IWorldMapCameraStatusModelReader>(injectionBinder);
            BindSingleton<WorldMapObjectModel>(injectionBinder);

            //calculator instances
            BindSingleton<FogOfWarCalculation>(injectionBinder);

            //factories
            BindSingleton<WorldMapRingMenuUiStatusFactory>(injectionBinder);
            BindSingleton<WorldMapPathFactory>(injectionBinder);

            //signals
            BindSingleton<WorldMapRawDataLoadedSignal>(injectionBinder);
            BindSingleton<WorldMapCameraZoomUpdatedSignal>(injectionBinder);
            BindSingleton<UpdateMovementStepSignal>(injectionBinder);
            BindSingleton<ToggleFogOfWarSignal>(injectionBinder);
            BindSingleton<TileSelectedSignal>(injectionBinder);
            BindSingleton<SelectionSignal>(injectionBinder);
            BindSingleton<GetGOsInCoordinateSignal>(injectionBinder);
            BindSingleton<ReturnGOsToPoolSignal>(injectionBinder);
            BindSingleton<DeselectionSignal>(injectionBinder);
            BindSingleton<MoveWorldMapCameraToPositionSignal>(injectionBinder);
            BindSingleton<ForceUpdateRingMenuButtonsSignal>(injectionBinder);
            BindSingleton<GenerateLootBubbleSignal>(injectionBinder);
            BindSingleton<WorldMapAssetModel>(injectionBinder);
            BindSingleton<LootBubblePoppedByTimeoutSignal>(injectionBinder);
            BindSingleton<LootBubblePoppedByClickingSignal>(injectionBinder);
            BindSingleton<PostAttackProtectionVerifier>(injectionBinder);
            BindSingleton<NamePlateRegisteredSignal>(injectionBinder);
            BindSingleton<WorldmapDataParsedSignal>(injectionBinder);
            BindSingleton<CancelMovementSignal>(injectionBinder);
            BindSingleton<SelectWorldMapTileSignal>(injectionBinder);
            BindSingleton<CancelAttackFromAfarSignal>(injectionBinder);
            BindSingleton<PutPlainTerrainComponentOnCoordinateSignal>(injectionBinder);
            BindSingleton<PutCorrectTerrainComponentOnCoordinateSignal>(injectionBinder);

            BindSingletonToInterface<TreasuresModel, ITreasureModelReader>(injectionBinder);
            BindSingleton<MovementStartNetworkRequestSignal>(injectionBinder);
            BindSingleton<SelectedHeroChangedSignal>(injectionBinder);
            BindSingleton<OpenSupportBattleSignal>(injectionBinder);
            BindSingleton<OccupyOutpostSignal>(injectionBinder);
            BindSingleton<UpdateCastleNetworkSignal>(injectionBinder);
            BindSingleton<UpdateNpcNetworkSignal>(injectionBinder);
            BindSingleton<CastleBattleStrengthUpdatedSignal>(injectionBinder);
            BindSingleton<NpcBattleStrengthUpdatedSignal>(injectionBinder);
            BindSingleton<ForceHeroPositionSignal>(injectionBinder);
            BindSingleton<SceneModeUpdatedSignal>(injectionBinder);
            BindSingleton<RemoveTreasureNetworkSignal>(injectionBinder);
            BindSingleton<TreasuresGameobjectCallbackSignal>(injectionBinder);
            // Read by the entry point's Initialize and the world-map scene's hero objects.
            BindSingleton<HeroGameobjectCallbackSignal>(injectionBinder);
            BindSingleton<ForceClientUpdateHeroDataSignal>(injectionBinder);
            BindSingleton<UpdateSelectionInfoSignal>(injectionBinder);
            BindSingleton<HeroAttackSignal>(injectionBinder);
            BindSingleton<HeroAttackingSignal>(injectionBinder);
            BindSingleton<HeroDefendSignal>(injectionBinder);
            BindSingleton<HeroDefendingSignal>(injectionBinder);
            BindSingleton<HeroFleeingSignal>(injectionBinder);
            BindSingleton<HeroCombatPrepareSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder) {
            base.SetupCommandBindings(commandBinder);
            // Parsing runs as a command whenever raw map data is signalled as loaded.
            commandBinder.Bind<WorldMapRawDataLoadedSignal>().To<WorldMapSegmentParsingCommand>();
            commandBinder.Bind<WorldMapChunkObjectSmallViewNetworkRequestSignal>().To<WorldMapVisiblesSmallViewNetworkRequestCommand>();
            commandBinder.Bind<GoToWorldmapPositionSignal>().To<GoToWorldmapPositionCommand>();
            commandBinder.Bind<AttackFromAfarSignal>().To<AttackFromAfarCommand>();
            commandBinder.Bind<SupportFromAfarSignal>().To<SupportFromAfarCommand>();
            commandBinder.Bind<MovementStartNetworkRequestSignal>().To<MovementStartNetworkRequestCommand>();
            commandBinder.Bind<OccupyOutpostSignal>().To<OccupyOutpostCommand>();
            commandBinder.Bind<OpenSupportBattleSignal>().To<OpenSupportBattleCommand>();
            commandBinder.Bind<GetGOsInCoordinateSignal>().To<GetGOsInCoordinateCommand>();
        }

        public override void SetupMediatorBindings(IMediationBinder mediationBinder) {
            base.SetupMediatorBindings(mediationBinder);

            mediationBinder.Bind<AbandonOutpostDialogView>().To<AbandonOutpostDialogMediator>();
            mediationBinder.Bind<KingdomChooseDialogView>().To<KingdomChooseDialogMediator>();

            mediationBinder.Bind<WorldMapRingMenuPanelView>().To<WorldMapRingMenuMediator>();
            mediationBinder.Bind<WorldMapReturnToCastleDialogView>().To<WorldMapReturnToCastleDialogMediator>();
            mediationBinder.Bind<LootBubblesPanelView>().To<LootBubblesPanelMediator>();
            mediationBinder.Bind<RelocateCastleDialogView>().To<RelocateCastleDialogMediator>();
        }

        /// <summary>
        /// Routes each incoming server message type to the command that handles its response.
        /// </summary>
        protected override void SetupServerCommandBindings() {
            MapServerCommand<WorldMapVisibleSmallViewNetworkResponseCommand>(DataMobileCommandType.WorldMapVisibleSmallView);
            MapServerCommand<WorldMapVisiblesFullViewNetworkResponseCommand>(DataMobileCommandType.WorldMapVisiblesFullView);
            MapServerCommand<WorldMapNpcsFullViewNetworkResponseCommand>(DataMobileCommandType.WorldMapNpcsFullView);
            MapServerCommand<WorldMapCastlesFullViewNetworkResponseCommand>(DataMobileCommandType.WorldMapCastlesFullView);
            MapServerCommand<WorldMapObjectsRemoveResponseCommand>(DataMobileCommandType.WorldMapObjectsRemoved);
            MapServerCommand<WorldMapFirstViewResponseCommand>(DataMobileCommandType.WorldMapFirstView);
            MapServerCommand<PostAttackProtectionNetworkResponseCommand>(DataMobileCommandType.AttackProtection);
            MapServerCommand<RelocateAreaNetworkResponseCommand>(DataMobileCommandType.RelocateArea);
            MapServerCommand<lootBubbles.controler.LootBubbleNetworkResponseCommand>(DataMobileCommandType.LootBubbles);
            MapServerCommand<WorldMapUpdateTreasureResponseCommand>(DataMobileCommandType.WorldMapUpdateTreasure);
            MapServerCommand<OutpostFullViewNetworkResponseCommand>(DataMobileCommandType.OutpostFullView);
        }
    }
    /// <summary>
    /// Shared helpers for commands that act on a world map target from a distance.
    /// </summary>
    public abstract class AActionFromAfarCommand : Command {
        [Inject]
        public WorldMapPathFactory WorldMapPathFactory { protected get; set; }

        [Inject]
        public IHeroModelReader HeroDataModel { protected get; set; }

        [Inject]
        public SceneModeUpdatedSignal SceneModeUpdatedSignal { protected get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { protected get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { protected get; set; }

        /// <summary>
        /// Wraps a single enemy id and type into the set form the path factory takes.
        /// </summary>
        protected IntVector2? GetTargetTile(IntVector2 enemyPos, int attackerId, int enemyId, DataEntityTypeType type) {
            return GetTargetTile(enemyPos, attackerId, new HashSet<WorldMapObjectIdentifier>(){new WorldMapObjectIdentifier(type, enemyId)});
        }

        /// <summary>
        /// Returns null when no path to the enemy exists; otherwise the last step onto the enemy
        /// tile is dropped and the tile before it is returned.
        /// </summary>
        protected IntVector2? GetTargetTile(IntVector2 enemyPos, int attackerId, HashSet<WorldMapObjectIdentifier> enemy = null) {
            IntVector2? result = null;
            PathVO path = WorldMapPathFactory.CreatePathVOForHero(HeroDataModel.GetWorldObject(GameEntityModel.CurrentKingdomType, attackerId), enemyPos, enemy);
            if (path != null) {
                path.RemoveLastStep();
                // After the final step is removed the path must still hold at least one step, or
                // this index is out of range.
                result = path.PathSteps[path.PathLength - 1].EndHexCoordinate;
            }
            return result;
        }

        protected HeroVO GetSelectedHeroVO() {
            // Assumes the active area has a selected hero; the chained calls fail otherwise.
            int heroId = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
            return HeroDataModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroId);
        }
    }
}
