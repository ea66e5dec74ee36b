using System.Collections.Generic;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.controller;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Worldmap.Protocol.Response.Worldmap;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.World
{
    public class WorldMapObjectsRemovedTests
    {
        // The objects-removed reply takes only the named object off the grid and out of its model,
        // and a removed treasure off the map's view.
        [Fact]
        public void NamedTreasureLeavesGridAndModel()
        {
            var binder = new InjectionBinder();
            binder.Bind<IInjectionBinder>().ToValue(binder);
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            binder.Bind<LockConditionVO>().ToValue(new LockConditionVO());
            binder.Bind<OpenDialogSignal>().ToSingleton();
            binder.Bind<LockSystemModel>().ToSingleton();
            binder.Bind<GameEntityModel>().ToValue(new GameEntityModel());
            binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
            binder.Bind<RemoveTreasureNetworkSignal>().ToSingleton();
            foreach (var type in new[] { typeof(WorldMapObjectModel), typeof(CastleModel), typeof(HeroModel), typeof(VillainModel), typeof(BossMonsterModel), typeof(OutpostModel), typeof(TreasuresModel) })
            {
                binder.Bind(type).ToSingleton();
            }
            binder.Bind<WorldMapObjectsRemoveResponseCommand>().To<WorldMapObjectsRemoveResponseCommand>();
            var grid = binder.GetInstance<WorldMapObjectModel>();
            var treasures = binder.GetInstance<TreasuresModel>();
            grid.Init(20, 20);
            foreach (int id in new[] { 7, 8 })
            {
                var treasure = new TreasureVO(id) { Position = new IntVector2(id, 3), KingdomType = KingdomType.MainKingdom };
                treasures.AddWorldObject(treasure);
                grid.Update(treasure.Identifier, treasure.Position);
            }

            var reply = new ResponseWorldMapObjectsRemovedNetwork
            {
                StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK },
                EntityUpdates = new List<DataEntityUpdateNetwork>(),
                MapId = (int)KingdomType.MainKingdom,
                EntityTokens = new List<DataEntityTokenNetwork> { new DataEntityTokenNetwork { EntityId = 7, EntityType = new DataEntityTypeNetwork { Value = DataEntityTypeNetwork.DataEntityTypeType.TREASURE } } }
            };
            binder.Bind<BinaryServerCommand>().ToValue(new BinaryServerCommand((int)DataMobileCommandType.WorldMapObjectsRemoved, ResponseWorldMapObjectsRemovedNetwork.SerializeToBytes(reply)));
            var removedFromView = new List<int>();
            binder.GetInstance<RemoveTreasureNetworkSignal>().AddListener(treasure => removedFromView.Add(treasure.Identifier.Id));
            binder.GetInstance<WorldMapObjectsRemoveResponseCommand>().Execute();

            Assert.Null(treasures.GetWorldObject(KingdomType.MainKingdom, 7));
            Assert.False(grid.TryGetPosition(new WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType.TREASURE, 7), out _));
            Assert.True(grid.TryGetPosition(new WorldMapObjectIdentifier(DataEntityTypeNetwork.DataEntityTypeType.TREASURE, 8), out var kept));
            Assert.Equal(new IntVector2(8, 3), kept);
            Assert.Equal(new List<int> { 7 }, removedFromView);
        }
    }
}
