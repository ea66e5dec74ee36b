using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.attackWarning.view
{
	/// <summary>
	/// The HUD button to the attack warnings ("AttackWarningButtonPanel"); it calls UI_OnClicked.
	/// </summary>
	public class AttackWarningButtonPanelView : APanelScreenView
	{
		public event GenericEvent Clicked;

		public void UI_OnClicked()
		{
			Clicked.Fire();
		}
	}
}
