/*
 * Ties the HUD button's click to the attack warning dialog only while the panel is open,
 * subscribing on open and unsubscribing on close.
 */
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.attackWarning.view
{
	/// <summary>
	/// Opens the attack warning dialog from its HUD button.
	/// </summary>
	public class AttackWarningButtonPanelMediator : APanelMediator<AttackWarningButtonPanelView>
	{
		protected override void OnOpen()
		{
			View.Clicked += OnClicked;
		}

		/// <summary>
		/// Without this removal, each reopen would add another handler, so one click would open the
		/// dialog more than once.
		/// </summary>
		protected override void OnClose()
		{
			View.Clicked -= OnClicked;
		}

		private void OnClicked()
		{
			OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier(DialogConstants.AttackWarningDialog, "Default")), DialogPriority.ForceForeground);
		}
	}
}
