/*
 * Fires IfStateEquals when quest QuestId is in one of the listed QuestStates. A COLLECTED entry in
 * the list also matches a quest the reader reports as finished, and that test runs before the
 * quest is looked up. When the reader has no quest for the id, the action finishes without firing.
 * EveryFrame here is a plain bool, not an FSM variable.
 */
using com.elroria.warlands.gameplay.quests.model;
using com.elroria.warlands.gameplay.quests.vos;
using Gen.Com.Elroria.Warlands.Protocol.Data.Quest;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks if a Quest is at a given state")]
	public class CheckQuestAction : PlaymakerTutorialFSMAction
	{
		public FsmInt QuestId;
		public DataQuestStateNetwork.DataQuestStateType[] QuestStates;
		public FsmEvent IfStateEquals;
		public bool EveryFrame;
		private IQuestModelReader questModelReader;

		public override void OnEnter()
		{
			if (questModelReader == null)
			{
				questModelReader = manager.GetInjectedSingleton<IQuestModelReader>();
			}

			CheckQuest();

			if (EveryFrame == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			CheckQuest();
		}

		private void CheckQuest()
		{
			bool hasCollectedState = false;
			for (int i = 0; i < QuestStates.Length; i++)
			{
				DataQuestStateNetwork.DataQuestStateType questState = QuestStates[i];
				if (Equals(questState, DataQuestStateNetwork.DataQuestStateType.COLLECTED))
				{
					hasCollectedState = true;
					break;
				}
			}

			if (hasCollectedState)
			{
				if (questModelReader.IsQuestFinished(QuestId.Value))
				{
					Fsm.Event(IfStateEquals);
					return;
				}
			}

			QuestVO quest = questModelReader.GetQuest(QuestId.Value);

			// A missing quest ends the action even when EveryFrame is set, so per-frame checking
			// stops.
			if (quest == null)
			{
				Finish();
				return;
			}

			// Stops at the first listed state equal to the quest's state, so IfStateEquals is
			// fired at most once per check.
			foreach (DataQuestStateNetwork.DataQuestStateType questState in QuestStates)
			{
				if (quest.State == questState)
				{
					Fsm.Event(IfStateEquals);
					break;
				}
			}

		}
	}
}
