using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.rewards.vo;
using com.elroria.warlands.specialEventSystem.model;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event;

namespace com.elroria.warlands.specialEventSystem.controller.response
{
    /// <summary>
    /// An activity chest was collected: its rewards come as the entity updates the reply carries
    /// (applied by the base command) and the reward dialog shows the collected chest's rewards; the
    /// chest the game server names as the active one now opens, for its balancing duration (none
    /// when the server names no chest).
    /// </summary>
    public class CollectActivityChestResponseCommand : AGameServerMessageCommand<ResponseCollectActivityChestNetwork>
    {
        [Inject]
        public EventStreamProvider EventStreamProvider { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode != null
                && MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                return;
            }

            var collected = BalancingXmlModel.GetItemVO<ActivityChestXmlNodeVo>(EventStreamProvider.ActivityChestXmlId);
            if (collected != null)
            {
                OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.RewardDialog),
                    new RewardDialogPropertiesVO { Rewards = collected.Rewards }), DialogPriority.ForceForeground);
            }

            var chest = BalancingXmlModel.GetItemVO<ActivityChestXmlNodeVo>(MessageObject.ActiveActivityChestXmlId);
            EventStreamProvider.SetActivityChest(chest != null ? chest.Id : 0, chest != null ? chest.Duration : 0);
            UpdatedSpecialEventsSignal.Dispatch();
        }
    }
}
