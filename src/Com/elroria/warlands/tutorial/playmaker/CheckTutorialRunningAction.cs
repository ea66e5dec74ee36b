using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Checks if there's a tutorial running at the moment and fires TutorialIsRunning or NoTutorialsRunning accordingly.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Verifies if there´s a tutorial running at the moment.")]
	public class CheckTutorialRunningAction : PlaymakerTutorialFSMAction
	{
		public FsmEvent TutorialIsRunning;
		public FsmEvent NoTutorialsRunning;
		public FsmBool EveryFrame;

		public override void OnEnter()
		{
			Verify();
			// With EveryFrame on, the running state is polled each frame and one event is raised
			// every time.
			if (EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			Verify();
		}

		void Verify()
		{
			// Exactly one of the two events fires per check.
			if (manager.IsTutorialActive)
			{
				Fsm.Event(TutorialIsRunning);
			}
			else
			{
				Fsm.Event(NoTutorialsRunning);
			}
		}
	}
}
