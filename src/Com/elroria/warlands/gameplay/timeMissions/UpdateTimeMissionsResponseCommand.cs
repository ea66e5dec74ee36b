/*
 * Turns an accepted missions update into the model's new mission list. Each sent mission becomes a
 * TimeMissionVO, with its category taken from the balancing component found by its component id.
 * The whole list and the renewal countdown are stored in one call, and only then is the update
 * signal dispatched, so listeners read the new missions.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// The time missions update fills TimeMissionsModel with the sent missions (each in the
    /// category of its balancing component, None for an unknown component) and the renewal
    /// countdown, then announces the update; a refused update keeps the model.
    /// </summary>
    public class UpdateTimeMissionsResponseCommand : AGameServerMessageCommand<ResponseUpdateTimeMissionsNetwork>
    {
        [Inject]
        public TimeMissionsModel TimeMissionsModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public TimeMissionsUpdatedSignal TimeMissionsUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            // A missing or non-OK status leaves the model untouched and dispatches no signal.
            if (MessageObject.StatusCode == null || MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }

            var missions = new List<TimeMissionVO>();
            foreach (DataITimeMissionViewNetwork mission in MessageObject.TimeMissions)
            {
                TimeMissionRwrdComponentXMLNodeVO component = BalancingXmlModel.GetItemVO<TimeMissionRwrdComponentXMLNodeVO>(mission.ComponentId);
                // A null status becomes the enum's default. The start time is set back by the
                // elapsed part: with Duration 600 and RemainingTime 200 it is 400 seconds before
                // now, so start plus Duration ends 200 seconds from now.
                missions.Add(new TimeMissionVO
                {
                    Id = mission.MissionId,
                    Status = mission.Status != null ? mission.Status.Value : default(Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork.DataMissionStatusType),
                    Category = component != null ? component.timeMissionsCategory : TimeMissionCategory.None,
                    RewardSetId = mission.RewardSetId,
                    ComponentId = mission.ComponentId,
                    Duration = mission.Duration,
                    StartDateTime = DateTime.UtcNow.AddSeconds(mission.RemainingTime - mission.Duration)
                });
            }

            // Replaces the previous list, so a mission absent from this reply is no longer found
            // by id.
            TimeMissionsModel.SetTimeMissions(missions, MessageObject.TimeMissionCountdown);
            TimeMissionsUpdatedSignal.Dispatch();
        }
    }
}
