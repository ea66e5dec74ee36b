/*
 * Places a call-out panel beside a target RectTransform. It finds the target's center from its
 * world corners and checks which half of the screen that center lies in. It then shows one of the
 * two pointer anchors and moves the pivot to the target's top or bottom edge, so the panel opens
 * away from the nearer screen edge.
 */
using com.elroria.warlands.utils;
using UnityEngine;
using strange.extensions.pool.api;

namespace com.elroria.warlands.uiSystem
{
	public abstract class ACallOutView : APanelScreenView
	{
		[SerializeField]
		[Header("Call Out anchors")]
		private GameObject anchorTop;
		[SerializeField]
		private GameObject anchorBottom;

		public void SetAnchor(RectTransform anchor)
		{
			RectTransform rectTransform = transform as RectTransform;

			if (rectTransform == null)
				return;
			Vector3[] pos = new Vector3[4];
			anchor.GetWorldCorners(pos);

			float anchorWidth = (pos[3].x - pos[0].x) / 2f;
			float anchorHeight = (pos[1].y - pos[0].y) / 2f;

			Vector3 anchorCenter = new Vector3(pos[0].x + anchorWidth, pos[0].y + anchorHeight, 0);
			Vector2 anchorScreenPosition = RectTransformUtility.WorldToScreenPoint(rectTransform.root.GetComponent<Canvas>().worldCamera, anchorCenter);

			// Screen y counts from the bottom, so true here means the lower half; with a screen
			// height of 1080, y 300 gives 0.28.
			bool onTopHalf = anchorScreenPosition.y / Screen.height < 0.5f;
			anchorTop.SetActive(!onTopHalf);
			anchorBottom.SetActive(onTopHalf);

			rectTransform.pivot = onTopHalf ? new Vector2(0.5f, 0f) : new Vector2(0.5f, 1f);
			Vector3 offsetPosition = new Vector3(pos[0].x + anchorWidth, (onTopHalf ? pos[1].y : pos[0].y), rectTransform.position.z);
			rectTransform.position = offsetPosition;
		}
	}
}
