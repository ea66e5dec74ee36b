/*
 * Base behaviour for game cameras. Gesture handlers only record pending work in four fields:
 * zoomDir, targetZoom, movementDir and targetPos. Update then runs at most one matching virtual
 * step per frame, and a zero value in a field means nothing is pending. The steps are empty here
 * and are filled in by subclasses. Position changes through SetPosition raise CameraMoved. Zoom
 * changes through CurrentZoom raise ZoomPercentChanged with the zoom mapped onto the minZoom to
 * maxZoom range. SetUpCamera must run before anything that uses Camera.
 */
using System;
using com.elroria.warlands.gameplay.cameras.enums;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.cameras.component
{
    public class AGameCameraComponent : MonoBehaviour
    {
        /// <summary>
        /// Resolution and ReferenceCameraResolution are only used when HasDeviceInfo is true, to
        /// scale swipe and pinch input to the reference screen.
        /// </summary>
        public IntVector2 Resolution { get; set; }
        public IntVector2 ReferenceCameraResolution { get; set; }

        public bool HasDeviceInfo { get; set; }
        public Camera Camera { get; private set; }

        public bool HasBeenActive { get; private set; }
        public bool IsCameraMoving { get; protected set; }
        public bool IsCameraZooming { get; protected set; }

        public event GenericEvent CameraMoved;
        public event GenericEvent<float> ZoomPercentChanged;

        [SerializeField] protected float maxZoom; // Camera.Size on zoomIn
        [SerializeField] protected float minZoom; // Camera.Size on zoomOut
		[SerializeField] protected float defaultZoom;

		[SerializeField][Tooltip("Percentage of zoom that we can go beyond")]
		protected float forcedZoomInPercentage;
		[SerializeField] protected float forcedZoomOutPercentage;

		[SerializeField] protected float swipeSpeed;
        [SerializeField] protected float pinchSensitivity;
		[SerializeField] protected float swipeDeceleration;

		[SerializeField] [Tooltip("Percentage of movement speed by which we cut on a swipe bounce.")]
		protected float swipeBounceSpeedCut;

		[SerializeField] [Tooltip("Configure the time it takes to reach a move to position")]
		protected float moveToTime;
		[SerializeField] protected float zoomToTime;

        private float currentZoom;
		protected float targetZoom;
		protected float zoomDir;

		protected Vector3 targetPos;
        protected Vector3 movementDir;

        private const int ZoomThresholdToReverseDoubleTapZoom = 5; // FOV = 10 would be taken as zoomIn and not out

        public void ResetCameraHasBeenActive()
        {
            HasBeenActive = false;
        }

        public virtual void Awake()
        {
            ResetCameraHasBeenActive();
        }

        public void SetUpCamera()
        {
            Camera = GetComponent<Camera>();
            if (Camera == null)
            {
                Camera = GetComponentInChildren<Camera>(true);
            }
            Camera.transparencySortMode = TransparencySortMode.Orthographic;
        }

        /// <summary>
        /// The order sets the priority. A pending pinch delta wins over a target zoom, which wins
        /// over swipe momentum, which wins over a move target. A momentum of squared length 0.1 or
        /// less counts as stopped.
        /// </summary>
        public virtual void Update()
        {
            if (zoomDir != 0)
            {
                ZoomInDir();
                return;
            }

            if (targetZoom != 0)
            {
                ZoomAtTargetZoom();
                return;
            }

            if (movementDir.sqrMagnitude > 0.1f)
            {
                MoveAtDir();
                return;
            }

            if (targetPos != Vector3.zero)
            {
                MoveAtTargetPos();
                return;
            }
        }

        protected virtual void ZoomInDir()
        {
        }

        protected virtual void ZoomAtTargetZoom()
        {
        }

        protected virtual void MoveAtDir()
        {
        }

        protected virtual void MoveAtTargetPos()
        {
        }

        public void Deactivate()
        {
            ResetControlValues();

            gameObject.SetActive(false);
        }

        public void Activate()
        {
            gameObject.SetActive(true);
            HasBeenActive = true;
        }

        /// <summary>
        /// Shared ground plane at y = 0 facing up, used by RaycastPosition for every camera.
        /// </summary>
        private static Plane hPlane = new Plane(Vector3.up, Vector3.zero);
        /// <summary>
        /// Returns where the screen point's ray meets the y = 0 plane. If the ray does not hit it,
        /// the result is Vector3.zero, which callers cannot tell apart from the origin.
        /// </summary>
        public Vector3 RaycastPosition(Vector3 screenPosition)
        {
            Ray r1 = Camera.ScreenPointToRay(screenPosition);
            float f;

            return hPlane.Raycast(r1, out f) ? r1.GetPoint(f) : Vector3.zero;
        }

        protected virtual Vector3 CalculateSwipeSpeed(Vector2 swipeVector)
        {
            return new Vector3(swipeVector.x, 0.0f, swipeVector.y) * swipeSpeed;
        }

        /// <summary>
        /// Scales a pixel swipe to the reference resolution on each axis. For example, a 100 px
        /// horizontal swipe on a 2048 px wide screen with a 1024 px reference becomes 50.
        /// </summary>
        protected Vector2 ToResolutionIndependent(Vector2 swipeDirection)
        {
            var referenceCameraResolution = ReferenceCameraResolution;
            var resolution = Resolution;
            return new Vector2(swipeDirection.x / resolution.x * referenceCameraResolution.x, swipeDirection.y / resolution.y * referenceCameraResolution.y);
        }

        /// <summary>
        /// Scales a pinch by the ratio of reference aspect (height/width) to device aspect. With a
        /// 1024x768 reference (0.75) on a 1920x1080 device (0.5625), the pinch is multiplied by
        /// about 1.33; with equal aspects it is unchanged.
        /// </summary>
        protected float ToResolutionIndependent(float pinchMovement)
        {
            var referenceCameraResolution = ReferenceCameraResolution;
            var resolution = Resolution;
            return pinchMovement * ((float)referenceCameraResolution.y / referenceCameraResolution.x) / ((float)resolution.y / resolution.x);
        }

        public virtual void MoveTo(Vector3 position)
        {

        }

        public virtual void TeleportTo(Vector3 position)
        {
            SetPosition(position);
        }

        public void SetPosition(Vector3 newPos)
        {
            transform.position = newPos;
            CameraMoved.Fire();
        }

        /// <summary>
        /// An enum value not handled below leaves zoomValue at 0.
        /// </summary>
        public void SetZoom(CameraZoomState newZoom)
        {
            var zoomValue = 0f;
            switch (newZoom)
            {
                case CameraZoomState.MaxZoom:
                    zoomValue = maxZoom;
                    break;
                case CameraZoomState.MinZoom:
                    zoomValue = minZoom;
                    break;
                case CameraZoomState.DefaultZoom:
                    zoomValue = defaultZoom;
                    break;
            }
            SetZoom(zoomValue);
        }

        /// <summary>
        /// CameraMoved fires before CurrentZoom changes, so listeners still see the old zoom value.
        /// </summary>
        public virtual void SetZoom(float zoomValue)
        {
            CameraMoved.Fire();
            CurrentZoom = zoomValue;
        }

        public float CurrentZoom
        {
            get { return currentZoom; }
            set
            {
                currentZoom = value;
                // The value is a fraction of the minZoom to maxZoom range. For example, with min
                // 10 and max 30, a zoom of 20 gives 0.5, and it can go below 0 or above 1 beyond
                // those limits. A zoom of exactly 0 reports 0.
                var zoomPercentage = CurrentZoom == 0 ? 0 : (CurrentZoom - this.minZoom) / (this.maxZoom - this.minZoom);
                ZoomPercentChanged.Fire(zoomPercentage);
            }
        }

        public virtual void MoveToWithZoom(Vector3 position, CameraZoomState newZoom)
        {
            MoveTo(position);
            ZoomTo(newZoom);
        }

        public virtual void TeleportToWithZoom(Vector3 position, CameraZoomState newZoom)
        {
            TeleportTo(position);
            SetZoom(newZoom);
        }

        /// <summary>
        /// Sets the orthographic size directly without going through CurrentZoom, so
        /// ZoomPercentChanged does not fire and CurrentZoom keeps its old value.
        /// </summary>
        public void SetPositionAndZoom(Vector3 newPos, float ortoValue)
        {
            transform.position = newPos;
            Camera.orthographicSize = ortoValue;
            CameraMoved.Fire();
        }

        /// <summary>
        /// Only records the target; Update eases towards it on later frames via ZoomAtTargetZoom.
        /// </summary>
        public virtual void ZoomTo(CameraZoomState newZoom)
        {
            switch (newZoom)
            {
                case CameraZoomState.DefaultZoom:
                    targetZoom = defaultZoom;
                    break;
                case CameraZoomState.MaxZoom:
                    targetZoom = maxZoom;
                    break;
                case CameraZoomState.MinZoom:
                    targetZoom = minZoom;
                    break;
            }
        }

        /// <summary>
        /// Clears all four pending fields, then ReleaseZoom may immediately set a new target if the
        /// zoom is outside its limits.
        /// </summary>
        public virtual void StopMovement(Gesture touch)
        {
            targetPos = Vector3.zero;
            movementDir = Vector3.zero;
            zoomDir = 0;
            targetZoom = 0;
            ReleaseZoom();
        }

        public virtual void InputReleasePanning(Gesture touch)
        {

        }

        public virtual void InputWhilePanning(Gesture touch)
        {
            // Only one-finger gestures pan; the swipe is negated so the view follows the finger.
            if (touch.touchCount == 1)
            {
                var swipeVector = HasDeviceInfo ? ToResolutionIndependent(touch.swipeVector) : touch.swipeVector;
                movementDir = CalculateSwipeSpeed(-swipeVector);
            }
        }

        public virtual void InputReleaseZoom(Gesture touch)
        {
            ReleaseZoom();
        }

        /// <summary>
        /// When a pinch ends with the zoom beyond either limit, the pinch delta is cancelled and
        /// the nearest limit becomes the target zoom, which Update then eases back to.
        /// </summary>
        private void ReleaseZoom()
        {
            // Re-adjust camera when letting go
            if (CurrentZoom > maxZoom)
            {
                zoomDir = 0;
                // De-acceleration
                ZoomTo(CameraZoomState.MaxZoom);
            }

            // Re-adjust camera when letting go
            if (CurrentZoom < minZoom)
            {
                zoomDir = 0;
                // De-acceleration
                ZoomTo(CameraZoomState.MinZoom);
            }
        }

        public virtual void InputWhileZooming(Gesture touch)
        {
            var deltaPinch = HasDeviceInfo ? ToResolutionIndependent(touch.deltaPinch) : touch.deltaPinch;
            // Multiplied by the frame time and negated, so a positive pinch delta lowers the zoom
            // value. The value is consumed on the next Update.
            zoomDir = -deltaPinch * pinchSensitivity * Time.deltaTime;
        }

        public void InputDoubleTapZoom(Gesture touch)
        {
            StopMovement(touch);
            // Example: with minZoom 10 and a current zoom of 12, the difference 2 is under 5, so
            // the camera goes to the default zoom; at zoom 25 it goes to minZoom.
            ZoomTo(Math.Abs(CurrentZoom - minZoom) < ZoomThresholdToReverseDoubleTapZoom ? CameraZoomState.DefaultZoom : CameraZoomState.MinZoom);
        }

        /// <summary>
        /// Clears pending work without releasing the zoom; Deactivate calls this so no old motion
        /// resumes after reactivation.
        /// </summary>
        public virtual void ResetControlValues()
        {
            targetZoom = 0f;
            targetPos = Vector3.zero;
            movementDir = Vector3.zero;
            zoomDir = 0f;
        }

        protected virtual bool IsInsideBounds() { return true; /*must be implemented in subclasses*/ }
    }
}
