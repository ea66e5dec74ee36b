using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Puts a dialog into DialogModel by its priority. ForceForeground shows it at once and the
	/// dialog it covers goes to history; Enqueue shows it when no dialog is current and queues it
	/// otherwise; EnqueueOwnLocation also waits while the player is not in the own castle.
	/// </summary>
	public class OpenDialogCommand : Command
	{
		#region Injection

		[Inject]
		public OpenDialogVO OpenDialogVO { private get; set; }

		[Inject]
		public DialogPriority DialogPriority { private get; set; }

		[Inject]
		public DialogModel DialogModel { private get; set; }

		[Inject]
		public ISceneModelReader SceneModel { private get; set; }

		[Inject]
		public DialogAddedToModelSignal DialogAddedToModelSignal { private get; set; }

		[Inject]
		public DialogPushedToHistorySignal DialogPushedToHistorySignal { private get; set; }

		#endregion

		public override void Execute()
		{
			OpenDialogVO current = DialogModel.CurrentDialog;
			// A dialog already on screen is not opened a second time.
			if (current != null && current.Id == OpenDialogVO.Id)
				return;

			if (DialogPriority == DialogPriority.ForceForeground)
			{
				// A queued copy would come up again after this one closes.
				DialogModel.RemoveFromQueue(OpenDialogVO.Id);
				if (current == null)
					ShowNow();
				else
				{
					DialogModel.PushCurrentToHistory(OpenDialogVO);
					DialogPushedToHistorySignal.Dispatch(current, OpenDialogVO);
				}
				return;
			}

			bool mayShowHere = DialogPriority == DialogPriority.Enqueue || SceneModel.SceneMode == SceneModeEnum.OwnCastle;
			if (current == null && mayShowHere)
				ShowNow();
			else if (!DialogModel.IsDialogScheduled(OpenDialogVO.Id))
				DialogModel.Enqueue(OpenDialogVO, DialogPriority);
		}

		private void ShowNow()
		{
			DialogModel.SetCurrentDialog(OpenDialogVO);
			DialogAddedToModelSignal.Dispatch(OpenDialogVO);
		}
	}
}
