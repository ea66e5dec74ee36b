using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.uiSystem.components
{
	/// <summary>
	/// The toast panel: shows one toast at a time for a while; toasts that come meanwhile wait in
	/// line.
	/// </summary>
	public class ToastPanelView : View
	{
		[SerializeField]
		private float displaySeconds = 3f;

		private readonly Queue<ToastVO> waiting = new Queue<ToastVO>();
		private float shownSeconds;

		public ToastVO CurrentToast { get; private set; }

		public void ShowToast(ToastVO toast)
		{
			waiting.Enqueue(toast);
			if (CurrentToast == null)
				ShowNext();
		}

		protected virtual void Update()
		{
			if (CurrentToast == null)
				return;
			shownSeconds += Time.deltaTime;
			if (shownSeconds >= displaySeconds)
				ShowNext();
		}

		private void ShowNext()
		{
			CurrentToast = waiting.Count > 0 ? waiting.Dequeue() : null;
			shownSeconds = 0f;
			if (CurrentToast != null)
				Debug.Log("Toast: " + CurrentToast.Title + " - " + CurrentToast.Description + " (" + CurrentToast.IconType + ")");
		}
	}
}
