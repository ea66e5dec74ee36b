using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.utils
{
	/// <summary>
	/// A panel that stays over a point or object of the 3D scene: after each frame it moves to the
	/// target's screen position as seen by the camera it looks up through.
	/// </summary>
	public abstract class AObjectFollowingPanelView : APanelScreenView
	{
		private Transform rootTransform;
		/// <summary>
		/// The followed object; null when following a fixed point or nothing.
		/// </summary>
		protected Transform targetTransform;
		private Vector3 targetPosition;
		private bool hasTarget;

		/// <summary>
		/// Added to the target's world position before it is followed.
		/// </summary>
		protected Vector3 worldOffset;

		/// <summary>
		/// The camera that sees the followed target; without one the panel stays where it is.
		/// </summary>
		public Camera LookUpCamera { get; set; }

		/// <summary>
		/// The panel's own transform is the one moved.
		/// </summary>
		public void SetupRootTransform()
		{
			rootTransform = transform;
		}

		public void SetTarget(Transform target)
		{
			targetTransform = target;
			hasTarget = target != null;
			FollowTarget();
		}

		public void SetTarget(Vector3 worldPosition)
		{
			targetTransform = null;
			targetPosition = worldPosition;
			hasTarget = true;
			FollowTarget();
		}

		protected override void LateUpdate()
		{
			base.LateUpdate();
			FollowTarget();
		}

		protected override void ClosingView()
		{
			targetTransform = null;
			hasTarget = false;
			base.ClosingView();
		}

		private void FollowTarget()
		{
			if (!hasTarget || LookUpCamera == null || rootTransform == null)
			{
				return;
			}
			if (targetTransform != null)
			{
				targetPosition = targetTransform.position;
			}
			Vector3 screenPosition = LookUpCamera.WorldToScreenPoint(targetPosition + worldOffset);
			rootTransform.position = new Vector3(screenPosition.x, screenPosition.y, rootTransform.position.z);
		}
	}
}
