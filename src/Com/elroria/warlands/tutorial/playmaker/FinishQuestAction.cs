/*
 * Passes QuestId to the manager as a FinishHiddenQuest command and finishes immediately, so the
 * command is sent once per state entry.
 */
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Finishes a hidden quest so server gives us more quests")]
	public class FinishQuestAction : PlaymakerTutorialFSMAction
	{
		public FsmInt QuestId;

		public override void OnEnter()
		{
			manager.ExecuteActionCommand(TutorialActionType.FinishHiddenQuest, QuestId.Value);
			Finish();
		}
	}
}
