using System.Collections.Generic;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.startup;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;
using EntityType = com.elroria.warlands.gameplay.gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType;

namespace Tests.Entities
{
    public class EntitiesTests
    {
        private static IInjectionBinder StartRootContext()
        {
            EngineLoop.Reset();
            GameStrangeContextView view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            EngineLoop.RunFrames(2);
            return ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
        }

        private static DataEntityUpdateClient OwnUpdate(GameEntityToken token, GameEntityToken parent)
        {
            return new DataEntityUpdateClient
            {
                Token = token,
                ParentToken = parent,
                IsOwnEntity = true,
                IsFullEntityUpdate = false,
                AddedBuffs = new List<DataBuffSynchronisationDataClient>(),
                RemovedBuffs = new List<DataBuffSynchronisationDataClient>(),
                InventoryChanges = new List<DataDoubleInventoryEntryClient>()
            };
        }

        [Fact]
        public void FactionInitCommandFillsTheFactionsModelAtStart()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                FactionsModel factions = binder.GetInstance<FactionsModel>();
                Assert.Equal(4, new List<com.elroria.warlands.gameplay.factions.vo.FactionVO>(factions).Count);
                Assert.Equal(2, factions.GetFactionArrayIndex((int)FactionEnum.Bear));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// The update that the faction change reply builds: the own player's new parent token
        /// creates the faction entity, the player moves under it and becomes the own player.
        /// </summary>
        [Fact]
        public void AnOwnPlayerUpdateMovesThePlayerUnderItsFaction()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                var player = new GameEntityToken(5, EntityType.PLAYER);
                var lions = new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION);
                var signal = binder.GetInstance<UpdateGameEntitiesResponseSignal>();
                signal.Dispatch(new List<DataEntityUpdateClient> { OwnUpdate(player, lions) });

                GameEntityModel model = binder.GetInstance<GameEntityModel>();
                Assert.Same(model.GetPlayer(5), model.OwnPlayer);
                Assert.Equal(lions, model.OwnFaction.GameEntityToken);
                Assert.Equal("lion", model.GetOwnFactionName());

                var bears = new GameEntityToken((int)FactionEnum.Bear, EntityType.FACTION);
                signal.Dispatch(new List<DataEntityUpdateClient> { OwnUpdate(player, bears) });
                Assert.Equal("bear", model.GetOwnFactionName());
                // A newer parent token replaces the old parent, which leaves the model.
                Assert.False(model.HasEntity(lions));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        [Fact]
        public void TheFactoryRunsOncePerTokenAndOnlyOwnPlayersBecomeTheOwnPlayer()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                GameEntityModel model = binder.GetInstance<GameEntityModel>();
                bool isNew;
                var other = new GameEntityCreationVO { Token = new GameEntityToken(9, EntityType.PLAYER) };
                AGameEntity first = model.CreateOrGetGameEntity(other, out isNew);
                Assert.True(isNew);
                Assert.Same(first, model.CreateOrGetGameEntity(other, out isNew));
                Assert.False(isNew);
                Assert.Null(model.OwnPlayer);
                Assert.Empty(model.GetPlayerAreas());
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
