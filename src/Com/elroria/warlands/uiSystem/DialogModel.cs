using System.Collections.Generic;
using com.elroria.warlands.scenes.enums;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Which dialog is on screen, the dialogs it covered (history, a stack whose top is the current
	/// dialog) and the dialogs that wait their turn (queues). Dialogs queued with EnqueueOwnLocation
	/// only come up while the player is in the own castle. When the current dialog goes, history
	/// comes before the queue.
	/// </summary>
	public class DialogModel : IDialogModelReader
	{
		readonly List<OpenDialogVO> history = new List<OpenDialogVO>();
		readonly List<OpenDialogVO> queue = new List<OpenDialogVO>();
		readonly List<OpenDialogVO> ownLocationQueue = new List<OpenDialogVO>();
		readonly Dictionary<int, ScreenViewState> screenStates = new Dictionary<int, ScreenViewState>();

		public OpenDialogVO CurrentDialog
		{
			get { return history.Count > 0 ? history.Peek() : null; }
		}

		public bool HasDialogsInHistory
		{
			get { return history.Count > 0; }
		}

		/// <summary>
		/// The dialog becomes the current one, on top of history (its callers have no current dialog).
		/// </summary>
		public void SetCurrentDialog(OpenDialogVO dialog)
		{
			if (dialog != null)
				history.Push(dialog);
		}

		public void RemoveCurrentDialog()
		{
			history.Pop();
		}

		/// <summary>
		/// The current dialog goes under the given one and comes back when that one closes.
		/// </summary>
		public void PushCurrentToHistory(OpenDialogVO newCurrent)
		{
			history.Push(newCurrent);
		}

		public void ClearHistory()
		{
			history.Clear();
		}

		public void Enqueue(OpenDialogVO dialog, DialogPriority priority)
		{
			if (priority == DialogPriority.EnqueueOwnLocation)
				ownLocationQueue.Enqueue(dialog);
			else
				queue.Enqueue(dialog);
		}

		public bool HasDialogsInQueue(SceneModeEnum sceneMode)
		{
			return queue.Count > 0 || (sceneMode == SceneModeEnum.OwnCastle && ownLocationQueue.Count > 0);
		}

		/// <summary>
		/// Takes the next dialog out of the model: the last one in history, else the first one
		/// queued that may show in this scene mode; null when there is none.
		/// </summary>
		public OpenDialogVO GetNextDialog(SceneModeEnum sceneMode)
		{
			if (history.Count > 0)
				return history.Pop();
			if (queue.Count > 0)
				return queue.Dequeue();
			if (sceneMode == SceneModeEnum.OwnCastle && ownLocationQueue.Count > 0)
				return ownLocationQueue.Dequeue();
			return null;
		}

		public bool IsDialogScheduled(ScreenIdentifier screenIdentifier)
		{
			return IndexOf(queue, screenIdentifier) >= 0 || IndexOf(ownLocationQueue, screenIdentifier) >= 0;
		}

		public bool IsDialogInHistory(ScreenIdentifier uiid)
		{
			return IndexOf(history, uiid) >= 0;
		}

		public void RemoveFromQueue(ScreenIdentifier screenIdentifier)
		{
			queue.RemoveAll(d => d.Id == screenIdentifier);
			ownLocationQueue.RemoveAll(d => d.Id == screenIdentifier);
		}

		public void AddScreenState(int instanceIdentifier, ScreenViewState state)
		{
			screenStates[instanceIdentifier] = state;
		}

		public ScreenViewState GetScreenStateByInstanceIdentifier(int instanceIdentifier)
		{
			ScreenViewState state;
			return screenStates.TryGetValue(instanceIdentifier, out state) ? state : null;
		}

		/// <summary>
		/// History (the current dialog first), then the queues are searched.
		/// </summary>
		public OpenDialogVO Get(ScreenIdentifier uiid)
		{
			if (CurrentDialog != null && CurrentDialog.Id == uiid)
				return CurrentDialog;
			foreach (var list in new[] { history, queue, ownLocationQueue })
			{
				int index = IndexOf(list, uiid);
				if (index >= 0)
					return list[index];
			}
			return null;
		}

		public bool Contains(ScreenIdentifier screenIdentifier)
		{
			return Get(screenIdentifier) != null;
		}

		public IScreenPropertiesVO GetProperties(ScreenIdentifier uiid, int instanceId)
		{
			var dialog = Get(uiid);
			return dialog != null ? dialog.Properties : null;
		}

		public T GetProperties<T>(ScreenIdentifier uiid, int instanceId)
		{
			var props = GetProperties(uiid, instanceId);
			return props == null ? default(T) : (T)props;
		}

		static int IndexOf(List<OpenDialogVO> list, ScreenIdentifier id)
		{
			return list.FindIndex(d => d.Id == id);
		}
	}
}
