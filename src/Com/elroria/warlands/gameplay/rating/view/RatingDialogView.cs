/*
 * Holds the star rating picked in the UI and forwards submit and cancel clicks to events that the
 * mediator assigns. Clicking a star enables submit, stores the star's index as the rating and
 * redraws every star.
 */
using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.rating.view
{
	public class RatingDialogView : ADialogScreenView
	{
		public float rating;

		[SerializeField]
		private Button submitButton;

		[SerializeField]
		private Sprite starOn;

		[SerializeField]
		private Sprite starOff;

		[SerializeField]
		private List<Image> starList;

		public GenericEvent SubmitRatingButton { get; set; }

		public GenericEvent CancelRatingButton { get; set; }

		public void UI_OnStarClicked(int index)
		{
			submitButton.interactable = true;
			rating = index;

			for (int i = 0; i < starList.Count; i++)
			{
				// With rating 3, stars 0 to 2 show starOn and the rest show starOff.
				starList[i].overrideSprite = i < rating ? starOn : starOff;
			}
		}

		public void UI_OnSubmitClicked()
		{
			// Fires the handler set in the mediator's OnOpen; the mediator sets it to null in
			// OnClose.
			SubmitRatingButton.Fire();
		}
		
		public void UI_OnCancelClicked()
		{
			CancelRatingButton.Fire();
		}
	}
}
