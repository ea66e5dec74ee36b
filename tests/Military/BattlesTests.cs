/*
 * NoWorldMapData answers with no definition and no active requests, so the terrain model can be
 * built without a map. BattlesTests builds a binder with the balancing, entity and terrain models,
 * lets BattlesConfig add its bindings, and registers own player 5 in the constructor. Hero and
 * Battle build network messages: battle 9 at hex (1, 2) on map 1 with castle 40, owned by 77
 * unless another owner is given. The first test runs the battles info response command on a
 * serialized reply; the second creates and updates a battle with the battle factory directly.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.battles.config;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.entities.factories;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api.Protocol;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using EntityType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;

namespace Tests.Military
{
    /// <summary>
    /// No world map data for the terrain model of the tests.
    /// </summary>
    internal class NoWorldMapData : IWorldMapDataService
    {
        /// <summary>
        /// No definition is returned for any bytes.
        /// </summary>
        public IWorldmapDefinition LoadBinaryDefinition(byte[] bytes) { return null; }
        public int ActiveRequest { get { return 0; } }
        public void RequestSegmentLoad(WorldMapSegmentRequest request) { }
    }

    public class BattlesTests
    {
        /// <summary>
        /// Used for the own player's token and as the castle owner that turns a battle into the own
        /// battle.
        /// </summary>
        private const int OwnPlayerId = 5;
        private readonly InjectionBinder binder = new InjectionBinder();

        public BattlesTests()
        {
            binder.Bind<IInjectionBinder>().ToValue(binder);
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            binder.Bind<BalancingXmlModel>().ToSingleton();
            binder.Bind<GameEntityFactory>().ToSingleton();
            binder.Bind<GameEntityModel>().Bind<IGameEntityModelReader>().To<GameEntityModel>().ToSingleton();
            binder.Bind<IWorldMapDataService>().ToValue(new NoWorldMapData());
            binder.Bind<TerrainDataModel>().Bind<ITerrainDataModelReader>().To<TerrainDataModel>().ToSingleton();
            // The tests resolve BattleModel, BattleVOFactory and IHeroModelReader, which this file
            // does not bind itself.
            new BattlesConfig().SetupBindings(binder);
            binder.GetInstance<GameEntityModel>().CreateOrGetGameEntity(new GameEntityCreationVO
            {
                Token = new GameEntityToken(OwnPlayerId, DataEntityTypeClient.DataEntityTypeType.PLAYER),
                IsOwnEntity = true
            }, out _);
        }

        private static DataWorldMapHeroNetwork Hero(int id, int owner)
        {
            return new DataWorldMapHeroNetwork
            {
                EntityId = id,
                OwnerId = owner,
                Name = "hero" + id,
                Type = new DataEntityTypeNetwork { Value = EntityType.HERO },
                Position = new DataHexPointNetwork { X = 1, Y = 2, MapId = 1 }
            };
        }

        private static DataBattleNetwork Battle(DataWorldMapHeroNetwork attacker, params DataWorldMapHeroNetwork[] attackSupporters)
        {
            // Owner 77 is not the own player, so these battles are enemy battles.
            return Battle(77, attacker, attackSupporters);
        }

        private static DataBattleNetwork Battle(int castleOwner, DataWorldMapHeroNetwork attacker, params DataWorldMapHeroNetwork[] attackSupporters)
        {
            return new DataBattleNetwork
            {
                EntityId = 9,
                TimeInSeconds = 60,
                Position = new DataHexPointNetwork { X = 1, Y = 2, MapId = 1 },
                MainAttacker = attacker,
                MainDefenderCastle = new DataWorldMapCastlesFullViewNetwork
                {
                    EntityId = 40,
                    OwnerId = castleOwner,
                    Type = new DataEntityTypeNetwork { Value = EntityType.AREA }
                },
                AttackSupporters = new List<DataWorldMapHeroNetwork>(attackSupporters),
                DefenseSupporters = new List<DataWorldMapHeroNetwork>()
            };
        }

        [Fact]
        public void BattlesInfoReplyStoresTheBattleAndItsHeroes()
        {
            // These bindings are added only in this test, for the response command and what it
            // pulls in.
            binder.Bind<LockConditionVO>().ToValue(new LockConditionVO());
            binder.Bind<OpenDialogSignal>().ToSingleton();
            binder.Bind<LockSystemModel>().ToSingleton();
            binder.Bind<com.elroria.warlands.network.lockSystem.signal.CustomLockSignal>().ToSingleton();
            binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
            binder.Bind<com.elroria.warlands.gameplay.attackWarning.model.AttackWarningModel>().ToSingleton();
            binder.Bind<com.elroria.warlands.gameplay.attackWarning.utils.AttackWarningDataProvider>().ToSingleton();
            // Bound without ToSingleton, so GetInstance builds and injects a new command.
            binder.Bind<BattlesInfoNetworkResponseCommand>().To<BattlesInfoNetworkResponseCommand>();
            var reply = new ResponseBattlesInfoNetwork
            {
                StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK },
                Battles = new List<DataBattleNetwork> { Battle(Hero(11, 77), Hero(12, 78)) }
            };
            // The command is read from this binding: the BattlesInfo id with the serialized reply
            // as payload.
            binder.Bind<BinaryServerCommand>().ToValue(new BinaryServerCommand((int)DataMobileCommandNetwork.DataMobileCommandType.BattlesInfo, ResponseBattlesInfoNetwork.SerializeToBytes(reply)));

            binder.GetInstance<BattlesInfoNetworkResponseCommand>().Execute();

            BattleVO battle;
            // Battle 9 is stored with castle 40 as main defender and hero 12 as its one attack
            // supporter.
            Assert.True(binder.GetInstance<BattleModel>().TryGetBattleVoById(9, out battle));
            Assert.Equal(40, battle.MainDefender.EntityId);
            Assert.Equal(12, battle.AttackSupporters[0].EntityId);
            var heroes = binder.GetInstance<IHeroModelReader>();
            // The command also stores the main attacker and the supporter as heroes.
            Assert.NotNull(heroes.FindWorldObject(11));
            Assert.NotNull(heroes.FindWorldObject(12));
        }

        [Fact]
        public void OwnCastleMakesItTheOwnBattleOnTheDefendersSide()
        {
            var factory = binder.GetInstance<BattleVOFactory>();
            // Castle owner 77 makes an enemy battle in which the attacker cannot be supported.
            BattleVO battle = factory.CreateBattle(Battle(Hero(11, 77)));
            Assert.Equal(BattleType.EnemyBattle, battle.BattleType);
            Assert.False(battle.CanSupportAttacker);

            // The list from the first battle is kept to check that the update does not write into
            // it.
            var oldSupporters = battle.AttackSupporters;
            // The castle is now owned by player 5, so the same battle becomes the own battle.
            factory.UpdateBattle(Battle(OwnPlayerId, Hero(11, 77), Hero(12, 78)), battle);
            Assert.Equal(BattleType.OwnBattle, battle.BattleType);
            Assert.True(battle.MainDefender.IsOwn);
            // The own player is on the defending side, so the attacker still cannot be supported.
            Assert.False(battle.CanSupportAttacker);
            // The update gives new supporter lists; the old list keeps what it had.
            Assert.Empty(oldSupporters);
            // The new list holds the one supporter, hero 12.
            Assert.Single(battle.AttackSupporters);
        }
    }
}
