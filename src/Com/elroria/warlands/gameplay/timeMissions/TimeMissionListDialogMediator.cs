using System.Collections.Generic;
using System.Linq;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Quest.Mission;
using static Gen.Com.Elroria.Warlands.Base.Data.Quest.DataMissionStatusNetwork;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// Lists the missions of the chosen category from the model (collectable first, then those in
    /// progress, then those to start) and keeps the list up to date with the missions update. A
    /// mission to start is started, one in progress is skipped; neither request has a reply of its
    /// own (the protocol has none), the missions update tells the outcome, so neither locks. A
    /// collectable mission is collected: that request has its reply, which gives the rewards.
    /// </summary>
    public class TimeMissionListDialogMediator : ADialogMediator<TimeMissionListDialogView, TimeMissionsListDialogPropertiesVO>
    {
        private static readonly DataMissionStatusType[] ListedStatuses = { DataMissionStatusType.COLLECTABLE, DataMissionStatusType.IN_PROGRESS, DataMissionStatusType.ACCEPTABLE };

        [Inject]
        public TimeMissionsModel TimeMissionsModel { private get; set; }

        [Inject]
        public TimeMissionsUpdatedSignal TimeMissionsUpdatedSignal { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        private List<TimeMissionVO> missions = new List<TimeMissionVO>();

        protected override void OnOpen()
        {
            View.MissionClicked += OnMissionClicked;
            TimeMissionsUpdatedSignal.AddListener(ShowMissions);
        }

        protected override void OnClose()
        {
            View.MissionClicked -= OnMissionClicked;
            TimeMissionsUpdatedSignal.RemoveListener(ShowMissions);
        }

        protected override void OnDialogPropertiesUpdate()
        {
            ShowMissions();
        }

        private void ShowMissions()
        {
            missions = ListedStatuses.SelectMany(status => TimeMissionsModel.GetTimeMissionsByStatusAndCategory(status, CurrentProperties.category)).ToList();
            View.SetMissions(missions.Select(mission => mission.Id + " " + mission.Status));
        }

        private void OnMissionClicked(int line)
        {
            if (line < 0 || line >= missions.Count)
                return;
            TimeMissionVO mission = missions[line];
            if (mission.Status == DataMissionStatusType.ACCEPTABLE)
            {
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.StartTimeMission,
                    new RequestStartTimeMissionNetwork { MissionId = mission.Id }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }
            else if (mission.Status == DataMissionStatusType.IN_PROGRESS)
            {
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.SkipSingleTimeMission,
                    new RequestSkipSingleTimeMissionNetwork { MissionId = mission.Id }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }
            else if (mission.Status == DataMissionStatusType.COLLECTABLE)
            {
                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.CollectTimeMission,
                    new RequestCollectTimeMissionNetwork { MissionId = mission.Id }, new LockConditionVO(GameLockBehaviourType.Lock));
            }
        }
    }
}
