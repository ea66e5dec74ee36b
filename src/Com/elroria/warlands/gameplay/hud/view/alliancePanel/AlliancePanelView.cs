/*
 * Alliance help badge that hides itself when no help is pending and dispatches a signal when its
 * button is clicked.
 */
namespace com.elroria.warlands.gameplay.hud.view.alliancePanel
{
	using com.elroria.warlands.uiSystem;
	using strange.extensions.signal.impl;
	using UnityEngine.UI;

	public class AlliancePanelView : APanelScreenView
	{
		public AlliancePanelView()
			: base()
		{
			// Created in the constructor so the mediator can add its listener in OnOpen.
			AllianceHelpButtonClicked = new Signal();
		}

		[UnityEngine.SerializeField]
		private Text amountOfHelpRequestsText;

		public Signal AllianceHelpButtonClicked { get; set; }

		public void OnButtonClicked()
		{
			AllianceHelpButtonClicked.Dispatch();
		}

		internal void DisplayAllianceHelpInfo(int amount)
		{
			// A count of 0 or below deactivates the view's own GameObject; the text is updated
			// either way.
			gameObject.SetActive(amount > 0);
			amountOfHelpRequestsText.text = amount.ToString();
		}
	}
}
