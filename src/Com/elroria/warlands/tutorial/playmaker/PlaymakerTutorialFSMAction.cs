/*
 * Base class for the tutorial actions: Awake looks up the TutorialFSMComponent on the FSM's owner
 * once, and manager reads that component's Manager on each access.
 */
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	public class PlaymakerTutorialFSMAction : FsmStateAction
	{

		protected TutorialFSMComponent controller;
		protected TutorialFSMManager manager
		{
			get { return controller.Manager; }
		}

		public override void Awake()
		{
			base.Awake();
			FetchController();
		}

		private void FetchController()
		{
			if (controller == null
				&& Owner != null)
			{
				controller = Owner.GetComponent<TutorialFSMComponent>();
			}
		}
	}
}
