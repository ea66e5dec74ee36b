/*
 * Builds an injection container by hand instead of starting the game, lets the world-map name
 * plate config bind its commands onto it, registers one battle at a tile and then selects that
 * tile. The test passes only if the selection ends in a battle info request that carries that
 * battle's id. The test listens on the send-message signal, so nothing goes over a network.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.entities.factories;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.nameplates.config;
using com.elroria.warlands.gameplay.nameplates.utils;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.restriction;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;

namespace Tests.Configs
{
    public class NamePlateConfigTests
    {
        [Fact]
        public void SelectingABattleTileAsksForThatBattlesInfo()
        {
            var binder = new InjectionBinder();
            // The binder is bound to itself, so any class that asks for IInjectionBinder receives
            // this same container.
            binder.Bind<IInjectionBinder>().ToValue(binder);
            // This is a singleton, so the command binder fetched at the config call below is the
            // one that routes the signals to their commands.
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            binder.Bind<BalancingXmlModel>().ToSingleton();
            binder.Bind<GameEntityFactory>().ToSingleton();
            // The concrete model and its reader interface resolve to one singleton, so the kingdom
            // read below is the same one the bound commands see.
            binder.Bind<GameEntityModel>().Bind<IGameEntityModelReader>().To<GameEntityModel>().ToSingleton();
            binder.Bind<HeroModel>().ToValue(new HeroModel());
            binder.Bind<ICastleModelReader>().ToValue(new CastleModel());
            binder.Bind<FogOfWarCalculation>().ToSingleton();
            binder.Bind<FeatureRestrictionModel>().ToSingleton();
            binder.Bind<RestrictionChangedSignal>().ToSingleton();
            binder.Bind<FeatureRestrictionProvider>().ToSingleton();
            binder.Bind<WorldMapViewEntryPoint>().ToValue(new WorldMapViewEntryPoint());
            binder.Bind<WorldMapObjectVoFactory>().ToValue(new WorldMapObjectVoFactory());
            binder.Bind<WorldMapObjectModel>().ToSingleton();
            binder.Bind<BattleModel>().ToSingleton();
            binder.Bind<SendServerMessageSignal>().ToSingleton();
            binder.Bind<TileSelectedSignal>().ToSingleton();
            // The commands must be bound before the dispatch below, or the selected tile would
            // reach no command.
            new WorldMapObjectNamePlateConfig().SetupCommandBindings(binder.GetInstance<ICommandBinder>());

            var tile = new IntVector2(4, 7);
            var kingdom = binder.GetInstance<IGameEntityModelReader>().CurrentKingdomType;
            // The battle's coordinate uses the same tile and the model's current kingdom, so it
            // matches the selection made below.
            binder.GetInstance<BattleModel>().UpdateBattle(new BattleVO { BattleId = 9, Coordinate = new Coordinate(tile, kingdom) });
            // The command type starts at a different value, so the first assertion fails unless
            // the listener overwrote it.
            DataMobileCommandType sent = DataMobileCommandType.GetBattleStrengthHero;
            IProtoBuf request = null;
            binder.GetInstance<SendServerMessageSignal>().AddListener((type, message, lockCondition) => { sent = type; request = message; });

            // The assertions follow directly, so the request has to be sent while Dispatch runs.
            binder.GetInstance<TileSelectedSignal>().Dispatch(tile);

            Assert.Equal(DataMobileCommandType.BattleInfo, sent);
            Assert.Equal(9, ((RequestBattleInfoNetwork)request).BattleId);
        }
    }
}
