using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using com.elroria.warlands.gameplay.network.controller;

namespace com.elroria.warlands.gameplay.quests.controller.response {
    /// <summary>
    /// The answer to collecting a completed quest's rewards: the rewards come as the entity updates
    /// it carries, which the base command applies; the quest's new state follows as a quest update.
    /// </summary>
    public class QuestCollectRewardsNetworkResponseCommand : AGameServerMessageCommand<ResponseQuestCollectRewardsNetwork> {
        public override void HandleResponse() {
        }
    }
}
