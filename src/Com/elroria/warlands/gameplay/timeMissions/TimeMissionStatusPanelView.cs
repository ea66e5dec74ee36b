/*
 * Shows or hides a coloured icon bubble that follows the missions camp object and reports clicks
 * and a lost target to its mediator. The sprite and colour are picked by state value, and each
 * frame without a target raises the camp-lost event again.
 */
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;
namespace com.elroria.warlands.gameplay.timeMissions
{
	public class TimeMissionStatusPanelView : com.elroria.warlands.utils.AObjectFollowingPanelView
	{
		[SerializeField]
		private Image colorImage;
		[SerializeField]
		private Image iconImage;

		[SerializeField]
		[Tooltip("Startable, Collectable, VIP")]
		private Sprite[] icons;

		[SerializeField]
		[Tooltip("Startable, Collectable, VIP")]
		private Color[] colors;

		private Transform timeMissionsCampTransform;

		public event GenericEvent BubbleClickedEvent;
		public event GenericEvent MissionCampLostEvent;
		public void UI_BubbleClicked()
		{
			BubbleClickedEvent.Fire();
		}

		public void SetPanelState(TimeMissionStatusPanelState newState)
		{
			if (newState.Equals(TimeMissionStatusPanelState.None))
			{
				gameObject.SetActive(false);
				return;
			}

			gameObject.SetActive(true);

			// The index is the state's value minus one, so icons and colors need one entry per
			// shown state, in state-value order.
			iconImage.sprite = icons[(int)newState -1];
			colorImage.color = colors[(int)newState-1];
		}

		public void RelocatePanel ()
		{
			if (timeMissionsCampTransform != null) {
				this.SetTarget(timeMissionsCampTransform);
			}
		}

		public void SetTimeMissionsTransform (Transform timeMissionsCampT)
		{
			timeMissionsCampTransform = timeMissionsCampT;

			RelocatePanel ();
		}


		protected override void LateUpdate()
		{
			if (targetTransform == null) {
				MissionCampLostEvent.Fire ();
			}
			base.LateUpdate();
		}

	}
}
