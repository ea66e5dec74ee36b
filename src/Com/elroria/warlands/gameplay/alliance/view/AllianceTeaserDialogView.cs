/*
 * Dialog view that fills its title, description and button label with localized text in Setup and
 * reports presses of its join button through JoinClickEvent to whatever subscribes.
 */
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;
using Elroria.Core.Localization;

namespace com.elroria.warlands.gameplay.alliance.view
{
	public class AllianceTeaserDialogView : ADialogScreenView
	{
		public event GenericEvent JoinClickEvent;

		[SerializeField] private Text DialogTitle;
		[SerializeField] private Text DialogDescr;
		[SerializeField] private Text ButtonText;

		public void Setup()
		{
			DialogTitle.text = Localize.Text("alliance_joinAnAlliance_title");
			DialogDescr.text = Localize.Text("alliance_teaser_joinAnAlliance_desc");
			ButtonText.text = Localize.Text("alliance_joinAlliance_button");
		}

		/// <summary>
		/// Invoked from the UI button. It only raises the event and does nothing else.
		/// </summary>
		public void UI_OnJoinClick()
		{
			JoinClickEvent.Fire();
		}
	}
}
