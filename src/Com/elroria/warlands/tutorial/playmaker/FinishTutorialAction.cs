using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Script to tell our tutorial system to run a new tutorial.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Finishes a tutorial")]
	public class FinishTutorialAction : PlaymakerTutorialFSMAction
	{
		

		public FsmInt TutorialIdToStartNext;

		public override void Reset()
		{
			base.Reset();
			// The default of -1 is what TutorialFinished receives when no follow-up tutorial is
			// set.
			TutorialIdToStartNext = -1;
		}

		/// <summary>
		/// Left empty so that finishing happens one frame later in OnUpdate, not on entry.
		/// </summary>
		public override void OnEnter()
		{
		}

		public override void OnUpdate()
		{
			// Finish runs before notifying the controller, so the action is complete before the
			// tutorial switch.
			Finish();
			controller.TutorialFinished(TutorialIdToStartNext.Value);
		}
	}
}
