using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.scenes.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.uiSystem
{
	public class CloseDialogCommand : Command
	{
		#region Injection

		[Inject]
		public ScreenIdentifier DialogIdParameter { private get; set; }

		[Inject]
		public DialogModel DialogModel { private get; set; }

        [Inject]
        public DialogRemovedFromModelSignal DialogRemovedFromModelSignal { private get; set; }

        [Inject]
        public DialogHistoryResetSignal DialogHistoryResetSignal { private get; set; }

        [Inject]
        public DialogTakenFromHistorySignal DialogTakenFromHistorySignal { private get; set; }

        [Inject]
        public DialogTakenFromQueueSignal DialogTakenFromQueueSignal { private get; set; }

		[Inject]
		public LockSystemModel LockSystemModel { private get; set; }

        [Inject]
        public ISceneModelReader SceneModel { private get; set; }

		#endregion

		/// <summary>
		/// Closing a queued id only drops it from the queue. Only the current dialog triggers the
		/// history or queue handover, and an unknown id changes nothing.
		/// </summary>
		public override void Execute()
		{
			// A close for an asset still loading is dropped, not deferred.
			if (LockSystemModel.ContainsCustomLock( network.lockSystem.CustomLockReason.LoadingAsset, DialogIdParameter.AssetId ))
				return;
			
			// if we just close a dialog that got added to the queue and was never shown, we remove it from the queue
			if (DialogModel.IsDialogScheduled(DialogIdParameter))
				DialogModel.RemoveFromQueue(DialogIdParameter);
			
			// we close the current dialog
			if (DialogModel.CurrentDialog != null && DialogModel.CurrentDialog.Id == DialogIdParameter)
			{
                // Kept so the signals can still report the dialog after it leaves the model.
                OpenDialogVO oldDialog = DialogModel.CurrentDialog;
				DialogModel.RemoveCurrentDialog();
				// History takes precedence over the queue when choosing what replaces the closed
				// dialog.
				if (DialogModel.HasDialogsInHistory)
				{
					var tmp = DialogModel.GetNextDialog( SceneModel.SceneMode );
					DialogModel.SetCurrentDialog(tmp);
                    DialogTakenFromHistorySignal.Dispatch( oldDialog, tmp );
				}
				else
				{
					if( DialogModel.HasDialogsInQueue( SceneModel.SceneMode ) )
					{
						var tmp = DialogModel.GetNextDialog( SceneModel.SceneMode );
						DialogModel.SetCurrentDialog( tmp );
						DialogTakenFromQueueSignal.Dispatch( oldDialog, tmp );
					}
					else
						DialogRemovedFromModelSignal.Dispatch( oldDialog ); // no more dialogs are to be shown

					// Dispatched only when the history was empty, after the queue or removal
					// signal.
					DialogHistoryResetSignal.Dispatch(); // reset the history since we only have the current dialog left
				}
			}
		}
	}
}
