/*
 * Applies a server batch of quest updates to the quest model and reacts to quests that newly reach
 * the completed state. Each update is checked against balancing data, built into a fresh QuestVO,
 * given its level, category and type, then merged into QuestModel. A transition into COMPLETED
 * plays a sound and queues a dialog. For client-controlled daily activities it also tells the
 * server to finish the quest and shows a toast. Listeners of QuestUpdateSignal are notified once
 * after the whole batch.
 */
using System.Collections;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using Gen.Com.Elroria.Warlands.Protocol.Request.Quest;
using Elroria.Core.Localization;
using com.elroria.warlands.audio.components;
using com.elroria.warlands.audio.enums;
using com.elroria.warlands.audio.vos;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.quests.enums;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using com.elroria.warlands.gameplay.quests.utils;
using com.elroria.warlands.gameplay.quests.vos;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.quests.controller.response {
    public class QuestUpdatesNetworkResponseCommand : AGameServerMessageCommand<ResponseQuestUpdatesNetwork> {
        [Inject]
        public QuestModel QuestModel { private get; set; }

        [Inject]
        public QuestUpdateSignal QuestUpdateSignal { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { get; set; }

        [Inject]
        public ShowToastSignal ShowToastSignal { get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { get; set; }

        /// <summary>
        /// Updates are applied in list order and the signal fires once afterwards, so listeners see
        /// the whole batch; an empty batch still dispatches it.
        /// </summary>
        public override void HandleResponse() {
            for (int i = 0; i < MessageObject.QuestUpdates.Count; i++) {
                var questNetwork = MessageObject.QuestUpdates[i];

                UpdateQuest(questNetwork);
            }

            QuestUpdateSignal.Dispatch();
        }

        private void UpdateQuest(DataIQuestViewNetwork networkQuest) {
            // An update whose quest id has no quest balancing node is dropped and never reaches
            // the model or any dialog.
            if (BalancingXmlModel.GetItemVO<QuestsItemXmlNodeVO>(networkQuest.QuestId) == null) {
                return;
            }

            var updatedQuest = new QuestVO(networkQuest.QuestId) {
                State = networkQuest.State.Value,
                CurrentAmount = networkQuest.Amount,
                BalancingVO = BalancingXmlModel.GetItemVO<QuestsItemXmlNodeVO>(networkQuest.QuestId)
            };

            // These derive Level, Category and QuestType from the new object itself, so they run
            // after it is built and before it is merged into the model.
            SetQuestLevel(updatedQuest);
            SetQuestCategory(updatedQuest);
            SetQuestType(updatedQuest);

            // The model merges into an existing entry, so the previous state is read before the
            // update; a quest not yet in the model has none.
            var oldState = QuestModel.GetQuest(updatedQuest.Id)?.State;

            QuestModel.UpdateQuest(updatedQuest);

            // Completion effects run only on the transition: a repeated COMPLETED update finds
            // oldState already COMPLETED and does nothing, while a quest first seen as completed
            // has a null oldState and does trigger them.
            if (updatedQuest.State == DataQuestStateNetwork.DataQuestStateType.COMPLETED) {
                if (oldState != DataQuestStateNetwork.DataQuestStateType.COMPLETED) {
                    // Friend-invite quests open the reward dialog whether hidden or not; other
                    // quests show the completion dialog only when not hidden, checked after the
                    // merge so the quest is already in the model.
                    if (updatedQuest.IsFriendInvite) {
                        AudioPlayer.Instance.Play(
                            new AudioClipVO(AudioClipType.QuestComplete, AudioGroupType.Sound));
                        OpenDialogSignal.Dispatch(
                            new OpenDialogVO(new ScreenIdentifier("FacebookRewardDialog", updatedQuest.Id.ToString()),
                                updatedQuest), DialogPriority.EnqueueOwnLocation);
                    } else {
                        if (!QuestModel.IsQuestHidden(updatedQuest.Id)) {
                            AudioPlayer.Instance.Play(
                                new AudioClipVO(AudioClipType.QuestComplete, AudioGroupType.Sound));
                            OpenDialogSignal.Dispatch(
                                new OpenDialogVO(
                                    new ScreenIdentifier("QuestCompletedDialog", updatedQuest.Id.ToString()),
                                    updatedQuest), DialogPriority.EnqueueOwnLocation);
                        }
                    }

                    // Runs on every completion transition, including hidden quests that showed no
                    // dialog.
                    CheckClientControlledQuest(updatedQuest);
                }
            }
        }

        /// <summary>
        /// Only client-controlled quests in the daily or special daily categories are handled: the
        /// server is asked to finish them, and a toast shows the localized description with
        /// {AMOUNT} replaced by the formatted target amount.
        /// </summary>
        private void CheckClientControlledQuest(QuestVO quest) {
            if (quest.IsClientControlled) {
                if (quest.Category.BalancingName == DailyActivityConstants.DailyActivities
                    || quest.Category.BalancingName == DailyActivityConstants.SpecialDailyActivities) {
                    SendFinishClientControlledQuestRequest(quest.Id);

                    ShowToastSignal.Dispatch(
                        new ToastVO(Localize.Text("toast_taskComplete_title"),
                            Localize.Text(quest.DescriptionTextId,
                                new Hashtable {{"{AMOUNT}", Localize.Number(quest.TargetAmount)}}), ToastIconType.Quest));
                }
            }
        }

        private void SendFinishClientControlledQuestRequest(int id) {
            var request = new RequestFinishClientControlledQuestNetwork() {
                QuestId = id
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.FinishClientControlledQuest,
                request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        /// <summary>
        /// Only the first target id counts; level stays 0 when there are no target ids or that id
        /// is not a known balancing item.
        /// </summary>
        private void SetQuestLevel(QuestVO quest) {
            int level = 0;

            if (quest.TargetIds != null && quest.TargetIds.Count > 0) {
                var itemVO = BalancingXmlModel.GetItemVOById(quest.TargetIds[0]);

                if (itemVO != null) {
                    BalancingXmlModel.TryGetLevelOrTierOfItemByID(itemVO.Id, out level);
                }
            }

            quest.Level = level;
        }

        /// <summary>
        /// Takes the first category whose balancing name equals the quest's; with no match Category
        /// is left as it was, and GetRecommendedQuest later skips quests without one.
        /// </summary>
        private void SetQuestCategory(QuestVO quest) {
            var categories = QuestModel.GetCategories();

            for (int i = 0; i < categories.Length; i++) {
                if (quest.BalancingCategory == categories[i].BalancingName) {
                    quest.Category = categories[i];
                    break;
                }
            }
        }

        /// <summary>
        /// A non-empty text-id part wins; only otherwise is the task type used.
        /// </summary>
        private void SetQuestType(QuestVO quest) {
            if (!string.IsNullOrEmpty(quest.TextIdPart)) {
                quest.QuestType = QuestTypeProvider.GetQuestTypeByTextIdPart(quest.TextIdPart);
            } else {
                quest.QuestType = QuestTypeProvider.GetQuestType(quest.TaskType);
            }
        }
    }
}
