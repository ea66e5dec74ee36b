using Gen.Com.Elroria.Warlands.Protocol.Response.Quest.Daily;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.model;

namespace com.elroria.warlands.gameplay.quests.controller.response {
    /// <summary>
    /// The player's daily activities as the server sends them: the reward set and component of
    /// the day and the reward steps already claimed go into the daily activities model.
    /// </summary>
    public class DailyActivitiesInfoNetworkResponseCommand : AGameServerMessageCommand<ResponseDailyActivitiesInfoNetwork> {
        [Inject]
        public IDailyActivitiesModel DailyActivitiesModel { private get; set; }

        public override void HandleResponse() {
            DailyActivitiesModel.RewardSetId = MessageObject.RewardSetId;
            DailyActivitiesModel.ComponentId = MessageObject.ComponentId;
            DailyActivitiesModel.CollectedSteps = MessageObject.CollectedSteps;
        }
    }
}
