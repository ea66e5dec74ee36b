/*
 * Base mediator for quest reward dialogs. On a properties update it has the reward factory set up
 * the quest's rewards and fills the view. On collect it sends one reward-collection request for a
 * completed quest and then closes.
 */
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Request.Quest;
using com.elroria.warlands.gameplay.quests.view.factories;
using com.elroria.warlands.gameplay.quests.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.quests.view {
    public class AQuestRewardDialogMediator<T> : ADialogMediator<T, QuestVO> where T : QuestCompletedDialogView {
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        [Inject]
        public QuestRewardDataFactory QuestRewardDataFactory { private get; set; }

        /// <summary>
        /// Blocks a second request from repeated clicks; reset on every open so a reopened dialog
        /// can collect again.
        /// </summary>
        private bool isAlreadyCollected = false;
        
        protected override void OnOpen() {
            isAlreadyCollected = false;

            T view = View;
            
            view.CollectClickedEvent += OnCollectClicked;
        }

        protected override void OnClose() {
            T view = View;
            
            // Assigns null, which drops every handler on the view's event, not only this
            // mediator's.
            view.CollectClickedEvent = null;
        }
        
        protected override void OnDialogPropertiesUpdate() {
            // With no properties the factory and view are left untouched.
            if (CurrentProperties == null) {
                return;
            }
            
            QuestRewardDataFactory.SetupQuestRewards(CurrentProperties);

            View.SetData(CurrentProperties);
        }
        
        private void OnCollectClicked() {
            if (!isAlreadyCollected && CurrentProperties.State == DataQuestStateNetwork.DataQuestStateType.COMPLETED) {
                isAlreadyCollected = true;

                var request = new RequestQuestCollectRewardsNetwork() {
                    QuestId = CurrentProperties.Id
                };

                SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.QuestCollectRewards,
                    request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            }

            // The dialog closes on every click, even when no request was sent because the quest is
            // not completed or was already collected.
            RequestClose();
        }
    }
}
