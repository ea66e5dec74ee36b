namespace com.elroria.warlands.gameplay.quests.view
{
    /// <summary>
    /// The completed quest dialog on the shared quest reward mediator.
    /// </summary>
    public class QuestCompletedDialogMediator : AQuestRewardDialogMediator<QuestCompletedDialogView>
    {
    }
}
