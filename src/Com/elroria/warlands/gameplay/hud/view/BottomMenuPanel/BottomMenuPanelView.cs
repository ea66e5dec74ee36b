using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.hud.view.BottomMenuPanel
{
	/// <summary>
	/// The castle's bottom menu ("BottomMenuPanel"): the way to the world map, the build menu, the
	/// mailbox, the rankings and the own alliance. Its buttons call the UI_ methods.
	/// </summary>
	public class BottomMenuPanelView : APanelScreenView
	{
		public event GenericEvent WorldMapClicked;
		public event GenericEvent BuildMenuClicked;
		public event GenericEvent MessagesClicked;
		public event GenericEvent RankingClicked;
		public event GenericEvent AllianceClicked;

		public void UI_OnWorldMapClicked()
		{
			WorldMapClicked.Fire();
		}

		public void UI_OnBuildMenuClicked()
		{
			BuildMenuClicked.Fire();
		}

		public void UI_OnMessagesClicked()
		{
			MessagesClicked.Fire();
		}

		public void UI_OnRankingClicked()
		{
			RankingClicked.Fire();
		}

		public void UI_OnAllianceClicked()
		{
			AllianceClicked.Fire();
		}
	}
}
