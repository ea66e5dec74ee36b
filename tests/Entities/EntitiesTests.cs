/*
 * Starts the game's real root injection context and drives its entity, faction and castle models
 * with server data, then reads the results back through the binder. Each test begins with
 * StartRootContext and ends with EngineLoop.Reset in a finally block, so a failed assertion still
 * leaves the next test a fresh loop. Data arrives in one of two ways: already converted updates
 * built by OwnUpdate and dispatched on UpdateGameEntitiesResponseSignal, or network replies
 * serialized to bytes and dispatched on LohmClientResponseSignal, as Receive does. Parent tokens
 * build the tree: a player under a faction, an area under a player, heroes and other children
 * under an area.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.factions.model;
using com.elroria.warlands.gameplay.factions.signal;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.network.messageHandling.signal;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Basic;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Protocol.Data.Player;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.reputation.signal;
using com.elroria.warlands.scenes.controller;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.startup;
using com.elroria.warlands.tutorial;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;
using EntityType = com.elroria.warlands.gameplay.gameEntity.serverData.DataEntityTypeClient.DataEntityTypeType;

namespace Tests.Entities
{
    public class EntitiesTests
    {
        /// <summary>
        /// A fixed scene model for the faction change test: it always reports the own castle mode,
        /// no loading and no fake worldmap, and Get returns null, so a caller asking it for a scene
        /// controller gets none.
        /// </summary>
        private class Scene : ISceneModelReader
        {
            public SceneModeEnum SceneMode { get { return SceneModeEnum.OwnCastle; } }
            public ISceneController Get(SceneEnum sceneEnum) { return null; }
            public SceneEnum ActiveScene { get { return default(SceneEnum); } }
            public bool IsLoading { get { return false; } }
            public bool IsFakeWorldmap { get { return false; } }
        }

        /// <summary>
        /// Resets the loop, adds the context view to a new game object and runs two frames; only
        /// then does it read the injection binder from the view's context, which every test uses
        /// for instances and bindings.
        /// </summary>
        private static IInjectionBinder StartRootContext()
        {
            EngineLoop.Reset();
            GameStrangeContextView view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            EngineLoop.RunFrames(2);
            // The cast assumes the view's context is a SingleContextSignalCommandMediationContext;
            // any other context type throws here.
            return ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
        }

        /// <summary>
        /// A partial update, not a full one, flagged as the own entity, with empty buff and
        /// inventory lists; the honor test adds inventory changes to the list it returns.
        /// </summary>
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
                // Counting the model's enumeration: the start-up fills it with four factions.
                Assert.Equal(4, new List<com.elroria.warlands.gameplay.factions.vo.FactionVO>(factions).Count);
                // Bear's place in the faction array is 2; this is an array index, not the enum
                // value.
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
                // The faction token's id is the FactionEnum value itself, so Lion's token is built
                // by casting the enum.
                var player = new GameEntityToken(5, EntityType.PLAYER);
                var lions = new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION);
                var signal = binder.GetInstance<UpdateGameEntitiesResponseSignal>();
                signal.Dispatch(new List<DataEntityUpdateClient> { OwnUpdate(player, lions) });

                GameEntityModel model = binder.GetInstance<GameEntityModel>();
                // Same, not Equal: the own player must be the very entity registered under id 5.
                Assert.Same(model.GetPlayer(5), model.OwnPlayer);
                Assert.Equal(lions, model.OwnFaction.GameEntityToken);
                Assert.Equal("lion", model.GetOwnFactionName());

                var bears = new GameEntityToken((int)FactionEnum.Bear, EntityType.FACTION);
                // The same player token with a different parent, in a second dispatch.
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
                // A player token passed straight to the factory, with no own update, so nothing
                // marks it as the own player.
                var other = new GameEntityCreationVO { Token = new GameEntityToken(9, EntityType.PLAYER) };
                AGameEntity first = model.CreateOrGetGameEntity(other, out isNew);
                Assert.True(isNew);
                // The second call with the same token returns the first instance and sets isNew to
                // false instead of creating a new entity.
                Assert.Same(first, model.CreateOrGetGameEntity(other, out isNew));
                Assert.False(isNew);
                // Creating an entity through the factory alone leaves OwnPlayer null, and so there
                // are no player areas.
                Assert.Null(model.OwnPlayer);
                Assert.Empty(model.GetPlayerAreas());
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    
        /// <summary>
        /// A kingdom is unlocked for the own player once one of its areas lies in it; the own heroes
        /// are the hero children of the own areas.
        /// </summary>
        [Fact]
        public void OnlyKingdomsWithAnOwnAreaAreUnlocked()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                var player = new GameEntityToken(5, EntityType.PLAYER);
                var area = new GameEntityToken(11, EntityType.AREA);
                // One dispatch carries all four updates in parent-first order: player under Lion,
                // area 11 under the player, hero 21 and the events entity 31 under the area.
                binder.GetInstance<UpdateGameEntitiesResponseSignal>().Dispatch(new List<DataEntityUpdateClient>
                {
                    OwnUpdate(player, new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION)), OwnUpdate(area, player),
                    OwnUpdate(new GameEntityToken(21, EntityType.HERO), area), OwnUpdate(new GameEntityToken(31, EntityType.EVENTS), area)
                });
                GameEntityModel model = binder.GetInstance<GameEntityModel>();
                // Only hero 21 counts, though the events entity is also a child of the own area.
                Assert.Equal(new[] { model.GetHero(21) }, model.AllOwnHeroes);
                // The updates carry no area ids or map id, so the test sets them directly; the
                // kingdom lookups below read them.
                model.OwnPlayer.AreaIds = new List<int> { 11 };
                model.GetArea(11).MapId = (int)KingdomType.IceKingdom;

                Assert.False(model.IsKingdomLocked(KingdomType.IceKingdom));
                // No own area has the swamp map id, so that kingdom stays locked.
                Assert.True(model.IsKingdomLocked(KingdomType.SwampKingdom));
                Assert.Same(model.GetArea(11), model.GetAreaForKingdom(KingdomType.IceKingdom));
                // No area lies in the main kingdom, so the lookup returns null.
                Assert.Null(model.GetAreaForKingdom(KingdomType.MainKingdom));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// An OK faction change reply from the server moves the own player to the new faction and
        /// its home castle with it; a refused one changes nothing.
        /// </summary>
        [Fact]
        public void AFactionChangeReplyMovesThePlayerAndItsCastle()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                var player = new GameEntityToken(5, EntityType.PLAYER);
                var lions = new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION);
                binder.GetInstance<UpdateGameEntitiesResponseSignal>().Dispatch(new List<DataEntityUpdateClient>
                {
                    OwnUpdate(player, lions), OwnUpdate(new GameEntityToken(11, EntityType.AREA), player)
                });
                GameEntityModel model = binder.GetInstance<GameEntityModel>();
                // The player's data starts with Lion as its faction, before any reply.
                model.OwnPlayer.PlayerData = new DataIPlayerCommonViewNetwork { FactionId = (int)FactionEnum.Lion };
                // Home castle 11 of player 5 in the main kingdom, registered with the castle model
                // so the reply can move it.
                var castle = new CastleVO(11) { KingdomType = KingdomType.MainKingdom, PlayerId = 5, FactionId = (int)FactionEnum.Lion };
                binder.GetInstance<CastleModel>().AddWorldObject(castle);
                // Not bound at start yet: the scene model (closing the dialog reads it) and the
                // advisor signal of the tutorial's config.
                binder.Bind<ISceneModelReader>().ToValue(new Scene());
                // Binds the advisor signal only when start-up has not already bound it.
                if (binder.GetBinding<ShowAdvisorSignal>() == null)
                    binder.Bind<ShowAdvisorSignal>().ToSingleton();
                // Counts the dispatches of the faction change signal, to tell a refused reply from
                // an accepted one.
                int changed = 0;
                binder.GetInstance<FactionChangeResponseSignal>().AddListener(() => changed++);

                // ERROR_ACCESS_DENIED: the signal does not fire and the faction stays lion, though
                // the reply names Bear.
                Receive(binder, new ResponseChangeFactionNetwork { StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.ERROR_ACCESS_DENIED }, FactionId = (int)FactionEnum.Bear });
                Assert.Equal(0, changed);
                Assert.Equal("lion", model.GetOwnFactionName());

                // OK with Bear: the signal fires once, the player's faction name and the castle's
                // FactionId change to Bear, and the castle lookup still returns the same castle
                // instance.
                Receive(binder, new ResponseChangeFactionNetwork { StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK }, FactionId = (int)FactionEnum.Bear, FactionChangeCooldown = 60 });
                Assert.Equal(1, changed);
                Assert.Equal("bear", model.GetOwnFactionName());
                Assert.Equal((int)FactionEnum.Bear, castle.FactionId);
                Assert.Same(castle, binder.GetInstance<ICastleModelReader>().FindKingdomCastle(model.OwnPlayer, KingdomType.MainKingdom));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// A server change of an own entity's honor item is announced with the value held before;
        /// a change to an item the entity does not hold is dropped.
        /// </summary>
        [Fact]
        public void AnHonorChangeIsAnnouncedWithThePreviousValue()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                var player = new GameEntityToken(5, EntityType.PLAYER);
                var signal = binder.GetInstance<UpdateGameEntitiesResponseSignal>();
                signal.Dispatch(new List<DataEntityUpdateClient> { OwnUpdate(player, new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION)) });
                // The player holds 30 of item 101100124 before the update; 30 is the value the
                // announcement must carry.
                binder.GetInstance<GameEntityModel>().OwnPlayer.Inventory.AddItem(new InventoryItem(101100124, 30));
                var announced = new List<double>();
                // Collects every value the honor signal announces, in order.
                binder.GetInstance<HonorItemValueChangedSignal>().AddListener(announced.Add);
                // ReputationConfig's command on the signal reads the honor levels of the balancing data.
                var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
                // A single honor level is enough for the command to find balancing data.
                items.Honorlevels.Add(new HonorLevelItemsXmlNodeVO { Id = 122100000 });
                // Unbinding first replaces the balancing model bound at start instead of binding
                // the type twice.
                binder.Unbind<BalancingXmlModel>();
                binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));

                DataEntityUpdateClient update = OwnUpdate(player, new GameEntityToken((int)FactionEnum.Lion, EntityType.FACTION));
                // Raises the held item from 30 to 45.
                update.InventoryChanges.Add(new DataDoubleInventoryEntryClient { XmlId = 101100124, Value = 45 });
                // Item 101100125 is not in the inventory; this change is the one that must be
                // dropped.
                update.InventoryChanges.Add(new DataDoubleInventoryEntryClient { XmlId = 101100125, Value = 7 });
                signal.Dispatch(new List<DataEntityUpdateClient> { update });

                // Exactly one announcement, with the old value 30, not the new 45 and nothing for
                // the second item.
                Assert.Equal(new List<double> { 30 }, announced);
                // The inventory itself now holds the new value 45.
                Assert.Equal(45, binder.GetInstance<GameEntityModel>().OwnPlayer.GetValue(101100124));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// The entity updates a server reply carries reach the entity model in the client's
        /// numbering; an update of a type the tree does not hold is left out.
        /// </summary>
        [Fact]
        public void AReplysEntityUpdatesReachTheEntityModel()
        {
            IInjectionBinder binder = StartRootContext();
            try
            {
                // Builds a network token from a network type and an id; the client model uses its
                // own token type, so both numberings appear in this test.
                Func<DataEntityTypeNetwork.DataEntityTypeType, int, DataEntityTokenNetwork> token = (type, id) =>
                    new DataEntityTokenNetwork { EntityId = id, EntityType = new DataEntityTypeNetwork { Value = type } };
                // Two updates: player 5 under the Bear faction, and a QUESTS entity 8 with no
                // parent token.
                var reply = new ResponseEntityUpdateNetwork
                {
                    EntityUpdates = new List<DataEntityUpdateNetwork>
                    {
                        new DataEntityUpdateNetwork { EntityToken = token(DataEntityTypeNetwork.DataEntityTypeType.PLAYER, 5), ParentEntityToken = token(DataEntityTypeNetwork.DataEntityTypeType.FACTION, (int)FactionEnum.Bear), IsOwnEntity = true },
                        new DataEntityUpdateNetwork { EntityToken = token(DataEntityTypeNetwork.DataEntityTypeType.QUESTS, 8), IsOwnEntity = true }
                    }
                };
                // The reply is serialized with ToBytes and wrapped as an EntityUpdate command, so
                // it must be decoded and converted before any model sees it.
                binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)DataMobileCommandNetwork.DataMobileCommandType.EntityUpdate, reply.ToBytes()));

                GameEntityModel model = binder.GetInstance<GameEntityModel>();
                // The network PLAYER token with id 5 arrives as the client's PLAYER token with the
                // same id.
                Assert.Equal(new GameEntityToken(5, EntityType.PLAYER), model.OwnPlayer.GameEntityToken);
                Assert.Equal("bear", model.GetOwnFactionName());
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// Wraps a faction change reply as the bytes of a ChangeFaction command and dispatches it
        /// on the response signal, the same path the refused and the accepted reply both take.
        /// </summary>
        private static void Receive(IInjectionBinder binder, ResponseChangeFactionNetwork reply)
        {
            binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)DataMobileCommandNetwork.DataMobileCommandType.ChangeFaction, reply.ToBytes()));
        }
    }
}
