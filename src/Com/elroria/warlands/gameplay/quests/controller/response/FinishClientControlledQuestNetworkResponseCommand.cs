using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using com.elroria.warlands.gameplay.network.controller;

namespace com.elroria.warlands.gameplay.quests.controller.response {
    /// <summary>
    /// The answer to a client-controlled quest reported as finished (a daily task, a tutorial's
    /// hidden quest): what the server gives for it comes as the entity updates it carries, which
    /// the base command applies.
    /// </summary>
    public class FinishClientControlledQuestNetworkResponseCommand : AGameServerMessageCommand<ResponseFinishClientControlledQuestNetwork> {
        public override void HandleResponse() {
        }
    }
}
