using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.alliance.view
{
	/// <summary>
	/// The teaser that a player without an alliance gets for the alliance's time missions: it shows
	/// its texts, and its join button closes it and opens the dialog to join an alliance.
	/// </summary>
	public class AllianceTeaserDialogMediator : ADialogMediator<AllianceTeaserDialogView>
	{
		protected override void OnOpen()
		{
			View.Setup();
			View.JoinClickEvent += Join;
		}

		protected override void OnClose()
		{
			View.JoinClickEvent -= Join;
		}

		private void Join()
		{
			CloseDialogSignal.Dispatch(View.ScreenId);
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AllianceJoinDialog, "Default")), DialogPriority.ForceForeground);
		}
	}
}
