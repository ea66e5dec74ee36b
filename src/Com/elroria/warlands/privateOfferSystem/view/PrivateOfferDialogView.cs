/*
 * Dialog view that exposes the reward prefab and container assigned in the inspector, and turns
 * the UI_Accept and UI_Reject button callbacks into events that the mediator subscribes to while
 * the dialog is open.
 */
using com.elroria.warlands.gameplay.rewards.components;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.privateOfferSystem.view
{
	public class PrivateOfferDialogView : ADialogScreenView
	{
		public event GenericEvent AcceptClickedEvent;
		public event GenericEvent RejectClickedEvent;

		[SerializeField] protected GenericRewardComponent rewardComponentPrefab;
		public GenericRewardComponent RewardComponentPrefab => rewardComponentPrefab;

		[SerializeField] protected Transform rewardContainer;
		public Transform RewardContainer => rewardContainer;

		public void UI_Accept()
		{
			AcceptClickedEvent.Fire();
		}

		public void UI_Reject()
		{
			RejectClickedEvent.Fire();
		}
	}
}
