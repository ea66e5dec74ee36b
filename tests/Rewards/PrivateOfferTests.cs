/*
 * Wires a bare InjectionBinder, maps LohmClientResponseSignal to LohmClientResponseCommand and
 * runs PrivateOfferSystemConfigCommand's three setup steps. Receive sends an ActivePrivateOffers
 * reply holding a single offer made of quest id, iteration and state id. The tests then read
 * PrivateOfferModel, which the model's indexer returns by quest id, null when absent.
 */
using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.rewards.factory;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling.controller;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.privateOfferSystem.config;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Privateoffers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Rewards
{
    /// <summary>
    /// The active private offers reply that PrivateOfferSystemConfigCommand maps keeps the offer model.
    /// </summary>
    public class PrivateOfferTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own binder and its own
        /// model.
        /// </summary>
        private readonly IInjectionBinder binder = new InjectionBinder();

        public PrivateOfferTests()
        {
            binder.Bind<IInjectionBinder>().ToValue(binder);
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            binder.Bind<IServerCommandModel>().To<ServerCommandModel>().ToSingleton();
            binder.Bind<IServerCoreCommandModel>().To<ServerCoreCommandModel>().ToSingleton();
            binder.Bind<PendingServerRequestsModel>().ToSingleton();
            binder.Bind<LockSystemModel>().ToSingleton();
            // One GameEntityModel instance serves both the class and the reader interface.
            binder.Bind<GameEntityModel>().Bind<IGameEntityModelReader>().ToValue(new GameEntityModel());
            binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
            binder.Bind<UpdatedSpecialEventsSignal>().ToSingleton();
            binder.Bind<OpenDialogSignal>().ToSingleton();
            binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel());
            binder.Bind<CustomLockSignal>().ToSingleton();
            var commandBinder = binder.GetInstance<ICommandBinder>();
            commandBinder.Bind<LohmClientResponseSignal>().To<LohmClientResponseCommand>();

            var config = new PrivateOfferSystemConfigCommand();
            config.SetupBindings(binder);
            config.SetupCommandBindings(commandBinder);
            config.SetupCustomThings(binder, commandBinder);
        }

        private void Receive(int questId, int iteration, int stateId)
        {
            // Each reply lists exactly one offer, so each call shows the model's reaction to that
            // single offer.
            var reply = new ResponseActivePrivateOffersNetwork
            {
                PrivateOffers = new List<DataIPrivateOfferInfoNetwork>
                {
                    new DataIPrivateOfferInfoNetwork { QuestId = questId, Iteration = iteration, StateId = stateId },
                },
            };
            // The command id and serialized bytes follow the same path as a reply from the server.
            binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)DataMobileCommandType.ActivePrivateOffers, reply.ToBytes()));
        }

        [Fact]
        public void ActiveOffersReplyAddsTheOfferAndAFinalStateRemovesIt()
        {
            // The model is resolved before any reply, and the later assertions read this same
            // instance.
            var model = binder.GetInstance<PrivateOfferModel>();
            Receive(7, 1, 21);
            // After the reply with state 21, the offer for quest 7 is held with iteration 1.
            Assert.Equal(1, model[7].Iteration);
            // The test expects the binder to supply a GenericRewardFactory once the config has
            // run.
            Assert.NotNull(binder.GetInstance<GenericRewardFactory>());

            // The same quest with state 400 must remove the offer, so the indexer returns null.
            Receive(7, 1, 400);
            Assert.Null(model[7]);
        }

        [Fact]
        public void PrimeTimeOffersAreSkipped()
        {
            // Quest id 100050 with state 21 must leave the model empty, although state 21 added
            // quest 7 in the other test.
            Receive(100050, 1, 21);
            // ToList reads every offer the model holds, and there must be none.
            Assert.Empty(binder.GetInstance<PrivateOfferModel>().ToList());
        }
    }
}
