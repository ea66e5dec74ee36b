/*
 * Fires IfNoDialogsOpened while the dialog model reader reports no current dialog, and fires
 * nothing while one is open. The reader is fetched once and kept, and the check repeats each frame
 * only when EveryFrame is set.
 */
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{

	/// <summary>
	/// Checks if there's no dialogs opened and fires IfNoDialogsOpened accordingly.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks if there's no dialog open.")]
	public class CheckNoDialogsOpenedAction : PlaymakerTutorialFSMAction
	{
		public FsmBool EveryFrame;

		private IDialogModelReader dialogReader;

		public FsmEvent IfNoDialogsOpened;

		public override void OnEnter()
		{
			if (dialogReader == null)
			{
				dialogReader = manager.GetInjectedSingleton<IDialogModelReader>();
			}

			CheckDialog();

			if (EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			CheckDialog();
		}

		private void CheckDialog()
		{
			if (dialogReader.CurrentDialog == null)
			{
				Fsm.Event(IfNoDialogsOpened);
			}
		}
	}
}
