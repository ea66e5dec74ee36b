/*
 * Subscribes or unsubscribes this FSM's controller for EventType through the manager, depending on
 * Unregister, and finishes in the same frame, so the choice is applied once per state entry.
 */
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Registers or unregisters the FSM for a given TutorialEventType
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Registers or unregisters this FSM to an external signal")]
	public class RegisterToSignalAction : PlaymakerTutorialFSMAction
	{
		public TutorialEventType EventType;
		public FsmBool Unregister;
		public override void OnEnter()
		{
			if (Unregister.Value == true)
			{
				manager.UnRegisterFSMFromSignal(EventType, controller);
			}
			else
			{
				manager.RegisterFSMToSignal(EventType, controller);
			}
			Finish();
		}
	}
}
