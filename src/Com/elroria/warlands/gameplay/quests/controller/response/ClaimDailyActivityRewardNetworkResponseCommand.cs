using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Response.Quest.Daily;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.model;

namespace com.elroria.warlands.gameplay.quests.controller.response {
    /// <summary>
    /// The answer to claiming a daily activity reward step: the rewards come as the entity updates
    /// it carries, and a granted step is recorded as collected, so the next claim asks for the
    /// step after it.
    /// </summary>
    public class ClaimDailyActivityRewardNetworkResponseCommand : AGameServerMessageCommand<ResponseClaimDailyActivityRewardNetwork> {
        [Inject]
        public IDailyActivitiesModel DailyActivitiesModel { private get; set; }

        public override void HandleResponse() {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK) {
                DailyActivitiesModel.AddCollectedStep(MessageObject.RewardStep);
            }
        }
    }
}
