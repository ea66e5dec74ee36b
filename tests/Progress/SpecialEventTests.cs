/*
 * Wires a bare InjectionBinder with the models and signals the special event handling needs. It
 * maps LohmClientResponseSignal to LohmClientResponseCommand and runs
 * SpecialEventSystemConfigCommand's three setup steps on it. Serialized replies then go through
 * that signal. The test checks SpecialEventModel, a PointsEventModel reading the same model, and
 * how often UpdatedSpecialEventsSignal fired.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling.controller;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.specialEventSystem.config;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Event;
using SilentOrbit.ProtocolBuffers;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using Xunit;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using EventType = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventNetwork.DataSpecialEventType;
using ParamType = Gen.Com.Elroria.Warlands.Protocol.Event.DataSpecialEventParamNetwork.DataSpecialEventParamType;

namespace Tests.Progress
{
    /// <summary>
    /// The special event replies that SpecialEventSystemConfigCommand maps keep the special event
    /// model in step with the game server.
    /// </summary>
    public class SpecialEventTests
    {
        private readonly IInjectionBinder binder = new InjectionBinder();
        /// <summary>
        /// xUnit builds a new class instance for each test, so this count starts at 0 in every
        /// test.
        /// </summary>
        private int updates;

        public SpecialEventTests()
        {
            // The binder is bound to itself so that classes it builds can have the binder
            // injected.
            binder.Bind<IInjectionBinder>().ToValue(binder);
            binder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
            binder.Bind<IServerCommandModel>().To<ServerCommandModel>().ToSingleton();
            binder.Bind<IServerCoreCommandModel>().To<ServerCoreCommandModel>().ToSingleton();
            binder.Bind<PendingServerRequestsModel>().ToSingleton();
            binder.Bind<LockSystemModel>().ToSingleton();
            binder.Bind<GameEntityModel>().ToValue(new GameEntityModel());
            binder.Bind<UpdateGameEntitiesResponseSignal>().ToSingleton();
            binder.Bind<OpenDialogSignal>().ToSingleton();
            binder.Bind<CustomLockSignal>().ToSingleton();
            binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel());
            var commandBinder = binder.GetInstance<ICommandBinder>();
            // Every reply dispatched on LohmClientResponseSignal runs LohmClientResponseCommand.
            commandBinder.Bind<LohmClientResponseSignal>().To<LohmClientResponseCommand>();

            // The config's bindings, command bindings and custom setup run in that order on the
            // shared binder.
            var config = new SpecialEventSystemConfigCommand();
            config.SetupBindings(binder);
            config.SetupCommandBindings(commandBinder);
            config.SetupCustomThings(binder, commandBinder);
            binder.GetInstance<UpdatedSpecialEventsSignal>().AddListener(() => updates++);
        }

        /// <summary>
        /// The reply is serialized and wrapped with its command id, the same form a server reply
        /// arrives in.
        /// </summary>
        private void Receive(DataMobileCommandType type, IProtoBuf reply)
        {
            binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)type, reply.ToBytes()));
        }

        /// <summary>
        /// The start reply has 3600 seconds remaining and a 7200-second duration. A status code is
        /// set only when one is given. paramPairs alternates key and value, so it must have an even
        /// length: the value at i + 1 is read for each even i.
        /// </summary>
        private static ResponseSpecialEventStartNetwork Start(EventType type, DataStatusCodeNetwork.DataStatusCodeType? status, params int[] paramPairs)
        {
            var start = new ResponseSpecialEventStartNetwork
            {
                Type = new DataSpecialEventNetwork { Value = type },
                RemainingTime = 3600,
                Duration = 7200,
                Params = new List<DataSpecialEventKeyValuePairNetwork>(),
            };
            if (status.HasValue)
            {
                start.StatusCode = new DataStatusCodeNetwork { Value = status.Value };
            }
            for (int i = 0; i < paramPairs.Length; i += 2)
            {
                start.Params.Add(new DataSpecialEventKeyValuePairNetwork { Key = new DataSpecialEventParamNetwork { Value = (ParamType)paramPairs[i] }, Value = paramPairs[i + 1] });
            }
            return start;
        }

        [Fact]
        public void TheLoginBatchFillsTheModelAndAnEndReplyRemovesItsEvent()
        {
            // One StartAll batch with three start replies is expected to raise the update signal
            // once in total.
            Receive(DataMobileCommandType.SpecialEventStartAll, new ResponseSpecialEventStartAllNetwork
            {
                StatusCode = new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK },
                AllEventStartResponses = new List<ResponseSpecialEventStartNetwork>
                {
                    Start(EventType.POINTS_EVENT_DAILY, null, (int)ParamType.EVENT_ID, 11, (int)ParamType.POINT_EVENT_POINTS, 40),
                    Start(EventType.RESOURCE_TRADER, null, (int)ParamType.EVENT_ID, 12, (int)ParamType.MIN_PLAYER_LEVEL, 10),
                    // A start reply with an error status starts nothing.
                    Start(EventType.GLOBAL_PRIME_TIME, DataStatusCodeNetwork.DataStatusCodeType.INVALID_PLAYER),
                },
            });

            var model = binder.GetInstance<SpecialEventModel>();
            Assert.Equal(1, updates);
            // The prime time start carried an error status, so no prime time event is expected.
            Assert.Null(model.GetPrimeTime());
            // The trader's MIN_PLAYER_LEVEL is 10: it runs for a level 10 player but not for level
            // 9.
            Assert.True(model.IsEventRunning(EventType.RESOURCE_TRADER, 10));
            Assert.False(model.IsEventRunning(EventType.RESOURCE_TRADER, 9));
            // At level 9 only the daily points event is valid, since the trader needs level 10.
            Assert.Equal(EventType.POINTS_EVENT_DAILY, Assert.Single(model.GetValidEvents(9)).SpecialEventType);

            PointsEventVO pointsEvent;
            // The points model is given the same SpecialEventModel, so it sees the events of the
            // batch.
            var pointsEvents = new PointsEventModel { SpecialEventModel = model };
            Assert.True(pointsEvents.TryGetEventVO(PointsEventType.Daily.ConvertToServerType(false), out pointsEvent));
            Assert.Equal(40, pointsEvent.Points);
            // RemainingTime was sent as 3600; the range allows ten seconds for time that has
            // passed.
            Assert.InRange(pointsEvent.RemainingTime, 3590, 3600);

            // Event id 11 is the EVENT_ID of the daily points event, so this end reply removes it.
            Receive(DataMobileCommandType.SpecialEventEnd, new ResponseSpecialEventEndNetwork { EventId = 11 });
            // An event the model does not hold changes nothing.
            Receive(DataMobileCommandType.SpecialEventEnd, new ResponseSpecialEventEndNetwork { EventId = 99 });

            Assert.Null(model[EventType.POINTS_EVENT_DAILY]);
            Assert.NotNull(model[EventType.RESOURCE_TRADER]);
            // The first update came from the batch, and together the two end replies add only one
            // more.
            Assert.Equal(2, updates);
        }
    }
}
