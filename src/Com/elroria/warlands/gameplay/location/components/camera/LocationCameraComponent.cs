/*
 * Camera for a location map, filling in the base class's step methods. It clamps pinch zoom to the
 * allowed range plus configurable overshoot margins, and eases towards target zooms and positions
 * with SmoothDamp. Swipe momentum decays each frame, and the movement bounces back when the view
 * would leave the map. Bounds are checked by casting rays from two opposite screen corners along
 * the camera's view onto the map layer. Zoom is stored both in CurrentZoom and in the camera's
 * orthographic size.
 */
using com.elroria.warlands.gameplay.cameras.component;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components.camera
{
    public class LocationCameraComponent : AGameCameraComponent
    {
        /// <summary>
        /// Ray length for the corner bounds checks; a map farther than this along the view
        /// direction counts as out of bounds.
        /// </summary>
        private const int MaxDistanceForCornerRaycast = 50000;

        [SerializeField] private LayerMask layerOfMap;
        private Vector3 originalPosition;

        public override void Awake()
        {
            base.Awake();
            // Reads Camera, so SetUpCamera must already have run for this object.
            CurrentZoom = Camera.orthographicSize;
        }

        public void Start()
        {
            // Recorded once at start; AdaptToNewZoom pulls the camera back towards it when a zoom
            // leaves the bounds.
            originalPosition = transform.position;
        }

        /// <summary>
        /// Each overshoot margin is a percentage of the zoom range. For example, with min 10, max
        /// 30 and 10% on both sides, each margin is 2, so a pinch is clamped to the range 8 to 32.
        /// zoomDir is cleared so each pinch delta is applied only once.
        /// </summary>
        protected override void ZoomInDir()
        {
            var zoomInMargin = (maxZoom - minZoom) * (forcedZoomInPercentage / 100);
            var zoomOutMargin = (maxZoom - minZoom) * (forcedZoomOutPercentage / 100);

			var newZoom = Mathf.Clamp(CurrentZoom + zoomDir, minZoom - zoomInMargin, maxZoom + zoomOutMargin);
			AdaptToNewZoom(newZoom);
            zoomDir = 0;
        }

        protected override void ZoomAtTargetZoom()
        {
			var velocity = 0.0f;
			// Velocity restarts at 0 every frame, so each call takes one fresh damped step from
			// the current zoom.
			var nZoom = Mathf.SmoothDamp(CurrentZoom, targetZoom, ref velocity, zoomToTime);

			// If you reached the target zoom
			if (Mathf.Abs(CurrentZoom - targetZoom) < 1)
            {
                SetZoom(targetZoom);

                targetZoom = 0;
                IsCameraZooming = false;
            }
			else 
			{
                AdaptToNewZoom(nZoom);
            }
        }

        protected override void MoveAtDir()
        {
            var targetPosition = transform.position + movementDir;

            // Bounds are tested with movementDir already added, so the step is checked before it
            // is taken.
            if (IsInsideBounds())
            {
                // Momentum shrinks by swipeDeceleration each frame. For example, a factor of 2
                // halves it every frame until its squared length falls to 0.1 or below and Update
                // stops calling this.
                movementDir /= swipeDeceleration;
                SetPosition(targetPosition);
                IsCameraMoving = false;
            }
            else
            {
                // An out-of-bounds step reverses the momentum and reduces it by
                // swipeBounceSpeedCut instead of moving.
                movementDir = -movementDir / swipeBounceSpeedCut;
            }
        }

        protected override void MoveAtTargetPos()
        {
            var velocity = Vector3.zero;
            var prevPos = transform.position;
            var dampedPos = Vector3.SmoothDamp(transform.position, targetPos, ref velocity, moveToTime);

            // The target counts as reached once a damped step brings the camera no closer to it
            if (Vector3.Distance(dampedPos, targetPos) >= Vector3.Distance(transform.position, targetPos))
            {
                SetPosition(targetPos);
                targetPos = Vector3.zero;
                IsCameraMoving = false;
            }
			else 
			{
                // The position is set before the bounds check because IsInsideBounds reads the
                // camera's current view.
                transform.position = dampedPos;

                // If damped position is out of bounds, ressure between bounds or bounce 
                if (!IsInsideBounds())
                {
                    // If can bounce
                    SetPosition(prevPos);

					// At or below minZoom there is nothing left to change, so the target is
					// dropped; otherwise the zoom takes one damped step towards minZoom and the
					// move is tried again next frame.
					if (CurrentZoom <= minZoom) {
						targetPos = Vector3.zero;
                        IsCameraMoving = false;
					}
					else {
						var vel = 0.0f;
						SetZoom(Mathf.SmoothDamp(CurrentZoom, minZoom, ref vel, moveToTime));
					}
                }
                else
                {
                    SetPosition(dampedPos);
                    IsCameraMoving = true;
                }
            }
        }

        /// <summary>
        /// Measures the world point of the screen's bottom-right corner before and after the size
        /// change. If the new view leaves the bounds, the camera is moved towards originalPosition
        /// by the distance between those two points.
        /// </summary>
        private void AdaptToNewZoom(float newZoomValue)
        {
			var currentScreenEdge = Camera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));

            // Set camera zoom
            SetZoom(newZoomValue);

            var zoomedScreenEdge = Camera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));

            // Check to see if is in bounds.
            if (!IsInsideBounds())
            {
                // Move the camera so that is within bounds
                float distanceToMove = Vector3.Distance(zoomedScreenEdge, currentScreenEdge);
                transform.position += (originalPosition - transform.position).normalized * distanceToMove;
            }
        }

		/// <summary>
		/// Casts a ray from the target backwards along the view direction up to the horizontal
		/// plane at the camera's height. The hit point is where the camera must sit to look at the
		/// target. If the ray misses that plane, the input is returned unchanged.
		/// </summary>
		private Vector3 GetPosToLookAtPos(Vector3 newTargetPosition)
		{
			Vector3 originalPos = transform.position;
			Plane xPlane = new Plane( Vector3.up, originalPos );
			
			Vector3 forward = transform.forward * -1f;
			Ray ray = new Ray( newTargetPosition, forward);
			float distance;

            if (xPlane.Raycast(ray, out distance))
            {
				newTargetPosition += forward * distance;
			}

            return newTargetPosition;
		}

        public override void MoveTo(Vector3 newTargetPosition)
        {
			newTargetPosition = GetPosToLookAtPos (newTargetPosition);

			// Vector3.zero is the "no target" value in targetPos, so a zero result is ignored.
			if (newTargetPosition != Vector3.zero)
			{
                targetPos = newTargetPosition;
                IsCameraMoving = true;
			}
        }

		public override void TeleportTo(Vector3 newTargetPosition)
		{
			newTargetPosition = GetPosToLookAtPos (newTargetPosition);

			if (newTargetPosition != Vector3.zero)
			{
				// targetPos is also set here; on the next Update, MoveAtTargetPos finds the camera
				// already at the target, snaps to it, and clears the target.
				targetPos = newTargetPosition;
				SetPosition(targetPos);
			}
		}

		public override void SetZoom(float zoomValue)
        {
            base.SetZoom(zoomValue);
            Camera.orthographicSize = zoomValue;
        }

        /// <summary>
        /// Steps the zoom towards minZoom by 7 at a time until the view is inside the bounds or
        /// minZoom is reached. For example, from 30 with min 10 it goes 23, 16, 10. Each step
        /// updates CurrentZoom and the orthographic size but does not raise CameraMoved.
        /// </summary>
        public void MakeSureCameraFits()
        {
            while (!IsInsideBounds())
            {
                CurrentZoom = Mathf.MoveTowards(CurrentZoom, minZoom, 7);
                Camera.orthographicSize = CurrentZoom;
                if (CurrentZoom <= minZoom)
                {
                    break;
                }
            }
        }

        protected override Vector3 CalculateSwipeSpeed(Vector2 swipeVector)
        {
            swipeVector *= Camera.orthographicSize * swipeSpeed;
            // Rotated against the camera's turn about the vertical (the map's diagonal view), so
            // the ground moves with the finger. Scaling by orthographic size keeps the panning speed
            // the same on screen at every zoom level.
            swipeVector = Quaternion.Euler(0, 0, -transform.eulerAngles.y) * swipeVector;
            return new Vector3(swipeVector.x, 0.0f, swipeVector.y);
        }
            
        /// <summary>
        /// Both the bottom-left and the top-right screen corner, projected to world space, must hit
        /// the map layer along the view direction for the view to count as inside.
        /// </summary>
        protected override bool IsInsideBounds()
        {
            // Use movementDir to create the illusion it is a bit before it is actually inside the boundaries, to mask the swipeBounceSpeedCut effect
            var touchPositionLeftDown = Camera.ScreenToWorldPoint(Vector3.zero) + movementDir;
            var touchPositionRightUp = Camera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height)) + movementDir;

            RaycastHit hit1, hit2;
            Ray ray1 = new Ray(touchPositionLeftDown, transform.forward);
            Ray ray2 = new Ray(touchPositionRightUp, transform.forward);

            if (Physics.Raycast(ray1, out hit1, MaxDistanceForCornerRaycast, layerOfMap.value))
            {
                if (Physics.Raycast(ray2, out hit2, MaxDistanceForCornerRaycast, layerOfMap.value))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
