/*
 * Links a PlayMaker FSM object to TutorialFSMManager. Setup must run first to store the manager
 * and tutorial id. Later calls forward finish, guard and quest-start reports to that manager, and
 * OnDestroy unregisters the FSM from signals and its watched quest. External tutorial events reach
 * the FSM as event names equal to the enum value names.
 */
using com.elroria.warlands.commons;
using UnityEngine;

namespace com.elroria.warlands.tutorial
{
	public class TutorialFSMComponent : MonoBehaviour
	{
		[SerializeField]
		int questIdToWatch = -1;
		[SerializeField]
		int tutorialIdToWatch = -1;


		public int Id { get; private set; }
		public TutorialFSMManager Manager { get; private set; }

		public int QuestIdToWatch
		{
			get
			{
				return questIdToWatch;
			}
		}


		public int TutorialIdToWatch
		{
			get
			{
				return tutorialIdToWatch;
			}
		}


		PlayMakerFSM fsm;
		public PlayMakerFSM Fsm
		{
			get
			{
				if (fsm == null)
				{
					fsm = gameObject.GetComponent<PlayMakerFSM>();
				}
				return fsm;
			}
		}


		void OnDestroy()
		{
			// Manager is null if Setup never ran, and this call would then throw
			// NullReferenceException.
			Manager.UnregisterFSMFromAllSignals(this);

			if (QuestIdToWatch != -1)
			{
				Manager.UnRegisterFSMFromQuest(QuestIdToWatch, this);
			}
		}


		/// <summary>
		/// Static, so all instances share one name table, built on first use.
		/// </summary>
		static EnumDictionary<TutorialEventType, string> eventToString = null;
		string GetEventNameFromEnum(TutorialEventType type)
		{
			if (eventToString == null)
			{
				BuildEventToStringDictionary();
			}

			string eventName = string.Empty;
			eventToString.TryGetValue(type, out eventName);
			return eventName;
		}


		void BuildEventToStringDictionary()
		{
			eventToString = new EnumDictionary<TutorialEventType, string>();
			// Adds an entry for every defined enum value, each mapped to its own name.
			foreach (TutorialEventType item in System.Enum.GetValues(typeof(TutorialEventType)))
			{
				eventToString.Add(item, item.ToString());
			}
		}


		public void Setup(TutorialFSMManager manager, int id)
		{
			Manager = manager;
			Id = id;
		}


		public void SendEventFromExternalSignal(TutorialEventType tutorialEventType)
		{
			Fsm.SendEvent(GetEventNameFromEnum(tutorialEventType));
		}


		public void TutorialFinished(int nextId = -1)
		{
			Manager.TutorialFinished(Id, nextId);
			// Reports to the manager before destroying, so OnDestroy's unregistration runs after
			// the finish is handled.
			Destroy(gameObject);
		}


		public void EnableFSM(bool enable)
		{
			Fsm.enabled = enable;
		}


		public void QuestStarted(int questId)
		{
			// Only the watched quest starts this tutorial; other quest ids are ignored.
			if (questIdToWatch == questId)
			{
				Manager.StartTutorial(Id);
			}
		}


		public void GuardFinished(bool registerGuardIdAsFinished, bool isEmptyGuard)
		{
			Manager.FinishGuard(Id, registerGuardIdAsFinished, isEmptyGuard);
			Destroy(gameObject);
		}
	}
}
