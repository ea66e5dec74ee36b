/*
 * Registers the entity model, the entity factory, the honor formula, the castle registry and the
 * entity signals in the injection binder. It then ties three of those signals to commands, and
 * three server command types to response commands. Each of the three setup methods calls its base
 * version before adding its own bindings.
 */
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.controller;
using com.elroria.warlands.gameplay.gameEntity.entities.factories;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroXp.signals;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.reputation.signal;
using com.elroria.warlands.gameplay.vip;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.gameEntity.config
{
    /// <summary>
    /// Wires the entity tree: the entity model with its factory, the castles the entities own, the
    /// entity update signals and the commands that apply the server's entity updates.
    /// </summary>
    public class GameEntityConfig : AGameplayConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);
            // FormulaHonorableOpponents, bound below, injects IGameEntityModelReader to read the
            // own player, so it gets the model registered under that interface here.
            BindSingletonToInterface<GameEntityModel, IGameEntityModelReader>(injectionBinder);
            BindSingleton<GameEntityFactory>(injectionBinder);
            // Written relative to the gameEntity namespace, as no using directive imports the
            // formulas namespace.
            BindSingleton<formulas.FormulaHonorableOpponents>(injectionBinder);
            // AreasFullInfoResponseCommand fills this registry with the own castles, replacing any
            // castle already known under the same kingdom and id.
            BindSingletonToInterface<CastleModel, ICastleModelReader>(injectionBinder);
            BindSingleton<UpdateGameEntitiesResponseSignal>(injectionBinder);
            BindSingleton<ChangeParentEntitySignal>(injectionBinder);
            BindSingleton<GameEntitiesUpdatedSignal>(injectionBinder);
            BindSingleton<GameEntityUpdatedSignal>(injectionBinder);
            BindSingleton<InventoryUpdatedSignal>(injectionBinder);
            BindSingleton<BuffablePropertyUpdatedSignal>(injectionBinder);
            // Dispatched by UpdateGameEntitiesCommand when the own player's level or VIP values
            // change.
            BindSingleton<PlayerLeveledUpSignal>(injectionBinder);
            BindSingleton<VipUpdatedSignal>(injectionBinder);
            // Dispatched by InventoryUpdatedCommand for the honor, fear and hero XP package items.
            BindSingleton<HonorItemValueChangedSignal>(injectionBinder);
            BindSingleton<FearItemValueChangedSignal>(injectionBinder);
            BindSingleton<HeroXpPackageUpdatedSignal>(injectionBinder);
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);
            // With these bindings, dispatching one of the three signals runs its command. The
            // other signals bound above get no command here and only notify whoever listens to
            // them.
            commandBinder.Bind<UpdateGameEntitiesResponseSignal>().To<UpdateGameEntitiesCommand>();
            commandBinder.Bind<ChangeParentEntitySignal>().To<ChangeParentEntityCommand>();
            commandBinder.Bind<InventoryUpdatedSignal>().To<InventoryUpdatedCommand>();
        }

        protected override void SetupServerCommandBindings()
        {
            base.SetupServerCommandBindings();
            // Each incoming server command of one of these types is handled by the response
            // command named with it; full area data, for example, rebuilds the own castles.
            MapServerCommand<GameEntitiesUpdateResponseCommand>(DataMobileCommandType.EntityUpdate);
            MapServerCommand<UpdateAreaPositionResponseCommand>(DataMobileCommandType.UpdateAreaPosition);
            MapServerCommand<AreasFullInfoResponseCommand>(DataMobileCommandType.AreasFullInfo);
        }
    }
}
