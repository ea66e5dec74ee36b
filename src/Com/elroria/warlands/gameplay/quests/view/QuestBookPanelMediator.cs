/*
 * Each subscription made in OnOpen is undone in OnClose. The chest click goes straight to the
 * claim dialog signal, the event stream click opens that dialog, and quest updates refresh the
 * recommended quest. The recommended quest is not cached: each refresh recomputes it from the
 * current kingdom and the own player's level.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.signals;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.quests.view
{
    /// <summary>
    /// Shows the quest recommended for the current kingdom and the player's level, again on every
    /// quest update; opens the daily activity claim dialog and the event stream.
    /// </summary>
    public class QuestBookPanelMediator : APanelMediator<QuestBookPanelView>
    {
        [Inject]
        public IQuestModelReader QuestModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }

        [Inject]
        public QuestUpdateSignal QuestUpdateSignal { private get; set; }

        [Inject]
        public OpenClaimDailyActivityDialogSignal OpenClaimDailyActivityDialogSignal { private get; set; }

        protected override void OnOpen()
        {
            View.DailyActivityChestClicked += OpenClaimDailyActivityDialogSignal.Dispatch;
            View.EventStreamClicked += OnEventStreamClicked;
            QuestUpdateSignal.AddListener(UpdateRecommendedQuest);
            // The signal only fires on later updates. Without this direct call, the panel would
            // wait for the next quest update before showing a quest.
            UpdateRecommendedQuest();
        }

        protected override void OnClose()
        {
            // Removal must use the same method group as in OnOpen, or the handler stays attached
            // to the view.
            View.DailyActivityChestClicked -= OpenClaimDailyActivityDialogSignal.Dispatch;
            View.EventStreamClicked -= OnEventStreamClicked;
            QuestUpdateSignal.RemoveListener(UpdateRecommendedQuest);
        }

        private void UpdateRecommendedQuest()
        {
            View.SetRecommendedQuest(QuestModel.GetRecommendedQuest(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GetLevel()));
        }

        private void OnEventStreamClicked()
        {
            OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.EventStreamDialog, "Default")), DialogPriority.ForceForeground);
        }
    }
}
