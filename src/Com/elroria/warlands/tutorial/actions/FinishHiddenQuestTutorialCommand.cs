/*
 * Tutorial action that finishes a client-controlled quest. It takes a quest id as payload, checks
 * that the quest model knows that quest, and sends a FinishClientControlledQuest request to the
 * server.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Quest;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;

namespace com.elroria.warlands.tutorial.actions
{
    public class FinishHiddenQuestTutorialCommand: ATutorialCommand
    {
        [Inject]
        public IQuestModelReader QuestModelReader { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        private int questId;

        public override void ParseInput(object payload)
        {
            questId = (int)payload;
        }

        public override void ExecuteAction()
        {
            QuestVO quest = QuestModelReader.GetQuest(questId);
            // An id the quest model doesn't know sends no request.
            if (quest == null)
            {
                return;
            }

            RequestFinishClientControlledQuestNetwork questFinished = new RequestFinishClientControlledQuestNetwork();
            questFinished.QuestId = quest.Id;
            
            // The request carries the Id read from the model's quest and is sent with an
            // IgnoreLock lock condition.
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.FinishClientControlledQuest, questFinished, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
