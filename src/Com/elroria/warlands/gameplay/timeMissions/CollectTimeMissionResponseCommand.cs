using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.rewards.enums;
using com.elroria.warlands.gameplay.rewards.vo;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest.Mission;

namespace com.elroria.warlands.gameplay.timeMissions
{
    /// <summary>
    /// A time mission was collected: its rewards come as the entity updates the reply carries
    /// (applied by the base command), the mission takes the state the reply sends in the model
    /// (the missions' views follow the update signal) and the reward dialog shows the rewards of
    /// its reward set. A refused collect changes nothing.
    /// </summary>
    public class CollectTimeMissionResponseCommand : AGameServerMessageCommand<ResponseCollectTimeMissionNetwork>
    {
        [Inject]
        public TimeMissionsModel TimeMissionsModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public TimeMissionsUpdatedSignal TimeMissionsUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode == null || MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK
                || MessageObject.TimeMission == null)
            {
                return;
            }

            TimeMissionVO mission = TimeMissionsModel.GetTimeMission(MessageObject.TimeMission.MissionId);
            if (mission != null && MessageObject.TimeMission.Status != null)
            {
                mission.Status = MessageObject.TimeMission.Status.Value;
            }
            TimeMissionsUpdatedSignal.Dispatch();

            var rewardSet = BalancingXmlModel.GetItemVO<TimeMissionsRewardSetXmlNodeVO>(MessageObject.TimeMission.RewardSetId);
            if (rewardSet != null)
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.RewardDialog),
                    new RewardDialogPropertiesVO { Rewards = rewardSet.Rewards, RewardsType = RewardsType.timeMissions }), DialogPriority.ForceForeground);
            }
        }
    }
}
