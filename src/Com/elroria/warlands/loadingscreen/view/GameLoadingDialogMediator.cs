using com.elroria.warlands.uiSystem;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.loadingscreen.view
{
	public class GameLoadingDialogMediator : ADialogMediator<GameLoadingDialogView, LoadingDialogVO>
	{
		protected override void OnOpen()
		{
			// nothing to do here for now.
		}

		protected override void OnClose()
		{
			// nothing to do here for now.
		}
		
		/// <summary>
		/// Pushes the current properties into the view every time they change.
		/// </summary>
		protected override void OnDialogPropertiesUpdate()
		{
			View.Properties = CurrentProperties;
		}
	}
}
