/*
 * Drives a rating dialog for a private offer: submitting or cancelling reports an action to the
 * server and then closes the dialog. OnOpen wires the view's submit and cancel events to the
 * handlers below, and OnClose clears them. On submit, a rating below the feedback limit opens the
 * feedback dialog in the foreground. Any other rating opens a localized rating URL chosen by the
 * environment's network id.
 */
using System;
using com.elroria.warlands.environment.environments;
using com.elroria.warlands.gameplay.moreOptions.view.feedbackDialog;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.privateOfferSystem.utils;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer;
using static Gen.Com.Elroria.Warlands.Base.Protocol.Request.Privateoffer.DataActionNetwork;
using Gen.Com.Elroria.Warlands.Protocol.Request.Privateoffer;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.rating.view
{
	public class RatingDialogMediator : ADialogMediator<RatingDialogView, PrivateOfferVO>
	{
		// Score below this limit
		private const int FeedbackLimit = 4;

		/// <summary>
		/// Sends one private-offer action for the offer in CurrentProperties, with IgnoreLock and
		/// no reply callback.
		/// </summary>
		private void SendRequest(DataActionType actionType)
		{
			RequestPrivateOfferActionNetwork request = new RequestPrivateOfferActionNetwork
			{
				OfferId = CurrentProperties.OfferQuestId,
				PrivateOfferActionType = new DataActionNetwork
				{
					Value = actionType
				}
			};

			SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.PrivateOfferAction, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
		}

		// Injects
		[Inject]
		public IEnvironment Environment
		{
			private get;
			set;
		}
		
		[Inject]
		public SendServerMessageSignal SendServerMessageSignal
		{
			private get;
			set;
		}

		protected override void OnOpen()
		{
			View.SubmitRatingButton = new GenericEvent(OnSubmitRatingClicked);
			View.CancelRatingButton = new GenericEvent(OnCancelRatingClicked);
		}

		protected override void OnClose()
		{
			View.SubmitRatingButton = null;
			View.CancelRatingButton = null;
		}
		
		protected override void OnDialogPropertiesUpdate()
		{}
		
		protected override void RequestClose()
		{
			// Closing or cancelling reports MarkAsDone for an offer and Visited otherwise, and
			// only then runs the base close.
			SendRequest(CurrentProperties.IsOffer() ? DataActionType.MarkAsDone : DataActionType.Visited);
			base.RequestClose();
		}

		private void OnSubmitRatingClicked()
		{
			// The submit action differs from the close action: Reward for an offer, Decline
			// otherwise.
			SendRequest(CurrentProperties.IsOffer() ? DataActionType.Reward : DataActionType.Decline);
			
			if (View.rating < FeedbackLimit)
			{
				// base.RequestClose bypasses this class's override, so no MarkAsDone or Visited
				// request follows the submit action.
				base.RequestClose();

				FeedbackDialogPropertiesVO properties = new FeedbackDialogPropertiesVO
				{
					ShowFullDialog = true
				};
				OpenDialogSignal.Dispatch(new OpenDialogVO(new ScreenIdentifier("FeedbackDialog", "Default"), properties), DialogPriority.ForceForeground);
			}
			else
			{
				base.RequestClose();

				// Network id 77 selects a separate localized URL key; every other id uses the
				// default key.
				if (Environment.NetworkId == 77)
				{
					Application.OpenURL(Localize.Url("rateExperience_androidPreclient_url")); 
				}
				else
				{
					Application.OpenURL(Localize.Url("rateExperience_android_url"));
				}
			}
		}

		private void OnCancelRatingClicked()
		{
			// Goes through the override, so cancelling sends the close action before closing.
			RequestClose();
		}
	}
}
