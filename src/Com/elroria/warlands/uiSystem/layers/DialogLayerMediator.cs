/*
 * Dialog model signals drive the layer's view. OnRegister subscribes one handler per signal, and
 * OnRemove unsubscribes the same handlers. Each handler turns a model change into open, hide or
 * close calls by dialog id. The transition handlers first put away the outgoing dialog and then
 * open the incoming one.
 */
namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// Follows DialogModel on the dialog layer: the dialog that becomes current is shown, a dialog
	/// pushed to history is covered, and a dialog that leaves the model is closed.
	/// </summary>
	public class DialogLayerMediator : ALayerMediator<DialogLayerView>
	{
		[Inject]
		public IDialogModelReader DialogModel { private get; set; }

		[Inject]
		public DialogAddedToModelSignal DialogAddedToModelSignal { private get; set; }

		[Inject]
		public DialogRemovedFromModelSignal DialogRemovedFromModelSignal { private get; set; }

		[Inject]
		public DialogPushedToHistorySignal DialogPushedToHistorySignal { private get; set; }

		[Inject]
		public DialogTakenFromHistorySignal DialogTakenFromHistorySignal { private get; set; }

		[Inject]
		public DialogTakenFromQueueSignal DialogTakenFromQueueSignal { private get; set; }

		[Inject]
		public DialogModelHistoryClearedSignal DialogModelHistoryClearedSignal { private get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			DialogAddedToModelSignal.AddListener(OnDialogAdded);
			DialogRemovedFromModelSignal.AddListener(OnDialogRemoved);
			DialogPushedToHistorySignal.AddListener(OnDialogPushedToHistory);
			DialogTakenFromHistorySignal.AddListener(OnDialogTakenFromHistory);
			DialogTakenFromQueueSignal.AddListener(OnDialogTakenFromQueue);
			DialogModelHistoryClearedSignal.AddListener(OnHistoryCleared);
		}

		/// <summary>
		/// Removes exactly the handlers added in OnRegister, so the signals no longer call into
		/// this mediator once it is removed.
		/// </summary>
		public override void OnRemove()
		{
			base.OnRemove();
			DialogAddedToModelSignal.RemoveListener(OnDialogAdded);
			DialogRemovedFromModelSignal.RemoveListener(OnDialogRemoved);
			DialogPushedToHistorySignal.RemoveListener(OnDialogPushedToHistory);
			DialogTakenFromHistorySignal.RemoveListener(OnDialogTakenFromHistory);
			DialogTakenFromQueueSignal.RemoveListener(OnDialogTakenFromQueue);
			DialogModelHistoryClearedSignal.RemoveListener(OnHistoryCleared);
		}

		private void OnDialogAdded(OpenDialogVO dialog)
		{
			View.OpenScreen(dialog.Id);
		}

		private void OnDialogRemoved(OpenDialogVO dialog)
		{
			View.CloseScreen(dialog.Id);
		}

		/// <summary>
		/// The covered dialog is only hidden, not closed, so it can be shown again when it is taken
		/// back from history.
		/// </summary>
		private void OnDialogPushedToHistory(OpenDialogVO covered, OpenDialogVO current)
		{
			View.HideScreen(covered.Id);
			View.OpenScreen(current.Id);
		}

		/// <summary>
		/// The dialog leaving is closed for good, and the one below it in history is opened again.
		/// </summary>
		private void OnDialogTakenFromHistory(OpenDialogVO closed, OpenDialogVO current)
		{
			View.CloseScreen(closed.Id);
			View.OpenScreen(current.Id);
		}

		/// <summary>
		/// A queued dialog replaces the closed one with the same close-then-open order as a history
		/// pop.
		/// </summary>
		private void OnDialogTakenFromQueue(OpenDialogVO closed, OpenDialogVO current)
		{
			View.CloseScreen(closed.Id);
			View.OpenScreen(current.Id);
		}

		/// <summary>
		/// The dialogs that were in history, the current one among them, are closed.
		/// </summary>
		private void OnHistoryCleared()
		{
			// Closes every screen except the current dialog's. When there is no current dialog,
			// null is passed as the id to keep.
			View.CloseAllScreensExcept(DialogModel.CurrentDialog != null ? DialogModel.CurrentDialog.Id : null);
		}
	}
}
