/*
 * Empties the dialog history and dispatches the cleared and reset signals. Then, if a dialog waits
 * in the queue for the current scene mode, it opens the next one with ForceForeground.
 */
using com.elroria.warlands.scenes.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.uiSystem
{
	public class CloseHistoryDialogsCommand : Command
	{
		#region Injection

		[Inject]
		public DialogModel DialogModel { private get; set; }

		[Inject]
		public DialogModelHistoryClearedSignal DialogModelHistoryClearSignal { private get; set; }

		[Inject]
		public DialogHistoryResetSignal DialogHistoryResetSignal { private get; set; }

		[Inject]
		public OpenDialogSignal OpenDialogSignal { private get; set; }

        [Inject]
        public ISceneModelReader SceneModel { private get; set; }

		#endregion

		public override void Execute()
		{
			// The history is cleared before the signals go out, so listeners that run on dispatch
			// already see an empty history.
			DialogModel.ClearHistory();
			DialogModelHistoryClearSignal.Dispatch();
			DialogHistoryResetSignal.Dispatch();

			if( DialogModel.HasDialogsInQueue( SceneModel.SceneMode ) )
				OpenDialogSignal.Dispatch( DialogModel.GetNextDialog( SceneModel.SceneMode ), DialogPriority.ForceForeground );
		}
	}
}
