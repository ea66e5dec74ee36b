/*
 * Wires a bare InjectionBinder with the models, signals and factory the hero cave handling needs,
 * and runs HeroCaveConfig's three setup steps. It then dispatches one serialized
 * CollectHeroCaveRewards reply for hero 3 with status INVALID_HERO through
 * LohmClientResponseSignal. It counts how often HeroCaveRewardsCollectedSignal fires, and a
 * refused collection must not fire it at all.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroCave.config;
using com.elroria.warlands.gameplay.heroCave.signal;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling.controller;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Cave;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;

namespace Tests.Rewards
{
    /// <summary>
    /// The collect-rewards reply that HeroCaveConfig maps reports only a collection the server accepted.
    /// </summary>
    public class HeroCaveTests
    {
        [Fact]
        public void RefusedCollectReplyReportsNothing()
        {
            // A new binder is made here, so this test shares no state with other tests.
            IInjectionBinder binder = new InjectionBinder();
            binder.Bind<IInjectionBinder>().ToValue(binder);
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            binder.Bind<IServerCommandModel>().To<ServerCommandModel>().ToSingleton();
            binder.Bind<IServerCoreCommandModel>().To<ServerCoreCommandModel>().ToSingleton();
            binder.Bind<PendingServerRequestsModel>().ToSingleton();
            binder.Bind<LockSystemModel>().ToSingleton();
            // One GameEntityModel instance is bound under both the class and
            // IGameEntityModelReader, so both keys resolve to the same object.
            binder.Bind<GameEntityModel>().Bind<IGameEntityModelReader>().ToValue(new GameEntityModel());
            binder.Bind<IHeroModelReader>().To<HeroModel>().ToSingleton();
            binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
            binder.Bind<OpenDialogSignal>().ToSingleton();
            binder.Bind<ShowToastSignal>().ToSingleton();
            binder.Bind<WorldMapHeroSelectionVOFactory>().ToSingleton();
            binder.Bind<CustomLockSignal>().ToSingleton();
            binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel());
            // The command binder is taken from the binder, where it is a singleton, so the config
            // and the response mapping use the same one.
            var commandBinder = binder.GetInstance<ICommandBinder>();
            commandBinder.Bind<LohmClientResponseSignal>().To<LohmClientResponseCommand>();
            var config = new HeroCaveConfig();
            config.SetupBindings(binder);
            config.SetupCommandBindings(commandBinder);
            config.SetupCustomThings(binder, commandBinder);
            int collected = 0;
            // The signal's argument is ignored; only the number of dispatches matters.
            binder.GetInstance<HeroCaveRewardsCollectedSignal>().AddListener(_ => collected++);

            var reply = new ResponseCollectHeroCaveRewardsNetwork
            {
                StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.INVALID_HERO },
                HeroId = 3,
            };
            // The reply goes through the same signal and command path a server reply would take.
            binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)DataMobileCommandNetwork.DataMobileCommandType.CollectHeroCaveRewards, reply.ToBytes()));

            // Zero means the error status stopped the collected signal from firing.
            Assert.Equal(0, collected);
        }
    }
}
