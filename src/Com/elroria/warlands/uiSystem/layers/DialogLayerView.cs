namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// The canvas layer that holds the dialogs: the current one is shown, the ones in history are
	/// hidden under it.
	/// </summary>
	public class DialogLayerView : ALayerView
	{
		/// <summary>
		/// Hides the covered dialog and tells it that it lost the focus.
		/// </summary>
		public void CoverScreen(ScreenIdentifier id)
		{
			var dialog = GetScreenView(id) as ADialogScreenView;
			if (dialog != null)
				dialog.NotifyLayerFocusLost();
			HideScreen(id);
		}

		/// <summary>
		/// Shows a dialog again that was covered, and gives it the focus back.
		/// </summary>
		public void UncoverScreen(ScreenIdentifier id)
		{
			OpenScreen(id, instance =>
			{
				var dialog = instance.GetComponent<ADialogScreenView>();
				if (dialog != null)
					dialog.NotifyLayerFocus();
			});
		}
	}
}
