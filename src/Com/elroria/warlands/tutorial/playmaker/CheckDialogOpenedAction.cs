/*
 * Fires IfDialogOpened when the current dialog's asset id equals ScreenAssetIdentification, and
 * fires nothing otherwise. The dialog reader is fetched once and kept, and the action finishes
 * right after the first check unless EveryFrame is set.
 */
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{

	/// <summary>
	/// Checks if a given dialog is opened and fires IfDialogOpened accordingly.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks if a dialog is opened at the moment")]
	public class CheckDialogOpenedAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmBool EveryFrame;

		IDialogModelReader dialogModelReader;

		public FsmEvent IfDialogOpened;

		public override void OnEnter()
		{
			if (dialogModelReader == null)
			{
				dialogModelReader = manager.GetInjectedSingleton<IDialogModelReader>();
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

		void CheckDialog()
		{
			// With no current dialog the check does nothing, which also keeps the Id lookup below
			// from running on null.
			if (dialogModelReader.CurrentDialog != null)
			{
				if (dialogModelReader.CurrentDialog.Id.AssetId == ScreenAssetIdentification.Value)
				{
					Fsm.Event(IfDialogOpened);
				}
			}
			
		}
	}
}
