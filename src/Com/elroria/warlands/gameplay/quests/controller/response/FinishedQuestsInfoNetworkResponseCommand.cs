using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;

namespace com.elroria.warlands.gameplay.quests.controller.response {
    /// <summary>
    /// The answer to the finished-quests request that the location sends on entering: the quests
    /// the server reports as finished go into the quest model, which then hides them from the
    /// open quests, and the change is announced once.
    /// </summary>
    public class FinishedQuestsInfoNetworkResponseCommand : AGameServerMessageCommand<ResponseFinishedQuestsInfoNetwork> {
        [Inject]
        public QuestModel QuestModel { private get; set; }

        [Inject]
        public QuestUpdateSignal QuestUpdateSignal { private get; set; }

        public override void HandleResponse() {
            for (int i = 0; i < MessageObject.FinishedQuestIds.Count; i++) {
                QuestModel.AddFinishedQuestId(MessageObject.FinishedQuestIds[i]);
            }
            QuestUpdateSignal.Dispatch();
        }
    }
}
