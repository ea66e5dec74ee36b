/*
 * Covers the time missions model in two ways. First, through the started program, a serialized
 * UpdateTimeMissions reply is dispatched and its effect on the model is checked. Second,
 * TimeMissionsModel is built directly to test which mission a tile highlights. Mission builds one
 * network mission view, and Receive wraps the given missions in a reply with a countdown of 3600
 * before dispatching it.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions;
using com.elroria.warlands.gameplay.timeMissions;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.startup;
using com.elroria.warlands.utils;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Data.Quest;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;
using Status = Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DataMissionStatusType;

namespace Tests.Player
{
    public class TimeMissionsTests
    {
        /// <summary>
        /// Duration and remaining time default to 0, which is enough for missions that are not in
        /// progress.
        /// </summary>
        private static DataITimeMissionViewNetwork Mission(int id, int componentId, Status status, int duration = 0, int remaining = 0)
        {
            return new DataITimeMissionViewNetwork { MissionId = id, ComponentId = componentId, Status = new DataMissionStatusNetwork { Value = status }, Duration = duration, RemainingTime = remaining };
        }

        private static void Receive(IInjectionBinder binder, DataStatusCodeNetwork.DataStatusCodeType status, params DataITimeMissionViewNetwork[] missions)
        {
            // TimeMissionCountdown is fixed at 3600 for every call; the renewal date assertion
            // below is measured against it.
            var reply = new ResponseUpdateTimeMissionsNetwork
            {
                StatusCode = new DataStatusCodeNetwork { Value = status },
                TimeMissionCountdown = 3600,
                TimeMissions = new List<DataITimeMissionViewNetwork>(missions)
            };
            binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)DataMobileCommandNetwork.DataMobileCommandType.UpdateTimeMissions, reply.ToBytes()));
        }

        /// <summary>
        /// The missions update of the started program fills the model: each mission in the
        /// category of its balancing component, the one in progress with its start, the renewal
        /// date; a refused update keeps what the model holds.
        /// </summary>
        [Fact]
        public void TheMissionsUpdateFillsTheModelInTheComponentsCategories()
        {
            EngineLoop.Reset();
            var view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            EngineLoop.RunFrames(2);
            IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
            try
            {
                var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
                // Component 900 is in group "daily_easy" and 901 in "alliance_hard". The
                // assertions expect these to map to the Daily and Alliance categories.
                items.TimeMissionRwrdComponents.Add(new TimeMissionRwrdComponentXMLNodeVO { Id = 900, TimeMissionsGroup = "daily_easy" });
                items.TimeMissionRwrdComponents.Add(new TimeMissionRwrdComponentXMLNodeVO { Id = 901, TimeMissionsGroup = "alliance_hard" });
                binder.Unbind<BalancingXmlModel>();
                binder.Bind<BalancingXmlModel>().ToValue(new BalancingXmlModel(items));
                int updates = 0;
                binder.GetInstance<TimeMissionsUpdatedSignal>().AddListener(() => updates++);

                // Missions 1 and 2 use component 900, so 2 are expected in Daily. Mission 3 uses
                // 901, so 1 ACCEPTABLE mission is expected in Alliance. Mission 4 uses component
                // 999, which has no balancing entry, so it is expected in None.
                Receive(binder, DataStatusCodeNetwork.DataStatusCodeType.OK,
                    Mission(1, 900, Status.IN_PROGRESS, 600, 200), Mission(2, 900, Status.COLLECTABLE),
                    Mission(3, 901, Status.ACCEPTABLE), Mission(4, 999, Status.ACCEPTABLE));

                var model = binder.GetInstance<TimeMissionsModel>();
                Assert.Equal(1, updates);
                Assert.Equal(2, model.CountTimeMissionsByCategory(TimeMissionCategory.Daily));
                Assert.Equal(1, model.CountTimeMissionsByStatusAndCategory(Status.ACCEPTABLE, TimeMissionCategory.Alliance));
                Assert.Equal(1, model.CountTimeMissionsByCategory(TimeMissionCategory.None));
                TimeMissionVO inProgress = model.GetTimeMissionsByStatusAndCategory(Status.IN_PROGRESS, TimeMissionCategory.Daily)[0];
                // The start is expected 600 - 200 = 400 seconds back. The range 399 to 402 leaves
                // room for rounding and the time the test takes.
                Assert.InRange(TimeUtil.RealTimeSinceDate(inProgress.StartDateTime), 399f, 402f);
                // The renewal date is expected at about now plus the 3600 countdown. The lower
                // bound of 3595 leaves a few seconds for the time spent since the reply.
                Assert.InRange((model.EndingDate - DateTime.UtcNow).TotalSeconds, 3595, 3600);

                // A refused reply with no missions must leave both the update count at 1 and the
                // Daily count at 2.
                Receive(binder, DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED);
                Assert.Equal(1, updates);
                Assert.Equal(2, model.CountTimeMissionsByCategory(TimeMissionCategory.Daily));
            }
            finally
            {
                EngineLoop.Reset();
            }
        }

        /// <summary>
        /// A tile shows a collectable mission first, else the mission in progress that ends first,
        /// else one to start; finished missions are neither shown nor counted.
        /// </summary>
        [Fact]
        public void TheHighlightedMissionIsCollectableThenFirstToEndThenStartable()
        {
            // A model built without the program, so only its own sorting and counting are tested.
            var model = new TimeMissionsModel();
            DateTime now = DateTime.UtcNow;
            var late = new TimeMissionVO { Id = 1, Status = Status.IN_PROGRESS, Category = TimeMissionCategory.Vip, StartDateTime = now, Duration = 600 };
            // early started 500 seconds ago with 600 seconds to run, so it ends in 100 seconds.
            // late ends in 600 seconds, so early must win although it comes later in the list.
            var early = new TimeMissionVO { Id = 2, Status = Status.IN_PROGRESS, Category = TimeMissionCategory.Vip, StartDateTime = now.AddSeconds(-500), Duration = 600 };
            var startable = new TimeMissionVO { Id = 3, Status = Status.ACCEPTABLE, Category = TimeMissionCategory.Vip };
            var finished = new TimeMissionVO { Id = 4, Status = Status.FINISHED, Category = TimeMissionCategory.Daily };
            model.SetTimeMissions(new List<TimeMissionVO> { startable, late, early, finished }, 0);

            // Vip has no collectable mission, so the in-progress mission that ends first is chosen
            // over the startable one.
            Assert.Same(early, model.GetHighlightedMission(TimeMissionCategory.Vip));
            // The FINISHED Daily mission is the only Daily one, so nothing is highlighted and the
            // count is 0.
            Assert.Null(model.GetHighlightedMission(TimeMissionCategory.Daily));
            Assert.Equal(0, model.CountTimeMissionsByCategory(TimeMissionCategory.Daily));

            // A new list replaces the old one; with only the startable mission left, it becomes
            // the highlight.
            model.SetTimeMissions(new List<TimeMissionVO> { startable }, 0);
            Assert.Same(startable, model.GetHighlightedMission(TimeMissionCategory.Vip));
        }
    }
}
