/*
 * Base camera controller that turns touch gestures into camera movement with inertial slowdown.
 * After InitTouchInput registers the handlers, each swipe moves the camera by the gesture delta
 * scaled to a reference resolution and stores that delta. When the swipe ends, LateUpdate keeps
 * applying the stored delta, shrinking it each frame by the subclass's resistance until it is
 * negligible. Pinches are scaled the same way and passed to the subclass's MovePinch. The start
 * and stop of movement are reported through two events; both must be assigned before input
 * arrives, because they are fired without a null check.
 */
using UnityEngine;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.commons
{
    [RequireComponent(typeof(Camera))]
    public abstract class ACameraComponent : MonoBehaviour
    {
        private IInputManager inputManager;
        /// <summary>
        /// Starts true, so a pinch before any PinchEnd does not fire CameraMovementStarted; after
        /// that, the event fires on the first pinch of each new gesture.
        /// </summary>
        private bool isZooming = true;
        /// <summary>
        /// The last per-frame swipe movement in world units on x and z; after the swipe ends it
        /// becomes the inertial velocity.
        /// </summary>
        protected Vector3 DeceleratedSpeed;
        private bool isSwiping;
        protected bool IsMovingInEditor;

        /// <summary>
        /// Multiplier used to decide when the inertial speed is small enough to stop.
        /// </summary>
        protected abstract int DecelerationStopPrecision { get; }

        public Camera Camera { get; protected set; }
        public Rect CameraBounds { get; set; }
        public bool IsDecelerating { get; protected set; }
        public IntVector2 Resolution { get; set; }
        public IntVector2 ReferenceCameraResolution { get; set; }

        public GenericEvent CameraMovementStarted { get; set; }
        public GenericEvent CameraMovementStopped { get; set; }

        protected virtual void Awake()
        {
            Camera = GetComponent<Camera>();
        }

        protected virtual void Start()
        {
        }

        public void InitTouchInput(IInputManager input, ActionSet cameraActionSet)
        {
            inputManager = input;
            // A new touch cancels any inertial motion.
            inputManager.AddAction(cameraActionSet, Touches.TouchStart, this.StopDeceleration);
            inputManager.AddAction(cameraActionSet, Touches.SwipeStart, this.OnSwipeStart);
            inputManager.AddAction(cameraActionSet, Touches.Swipe, this.OnSwipe);
            inputManager.AddAction(cameraActionSet, Touches.SwipeEnd, this.OnSwipeEnd);
            inputManager.AddAction(cameraActionSet, Touches.Pinch, this.OnPinch);
            inputManager.AddAction(cameraActionSet, Touches.PinchEnd, this.OnPinchEnd);

            inputManager.SetDirty();
        }

        protected virtual void OnDestroy()
        {
            inputManager = null;
        }

        protected virtual void LateUpdate()
        {
            if (IsDecelerating)
            {
                // Subtracted, as in OnSwipe, so the camera keeps moving in the direction the swipe
                // moved it.
                CurrentPosition -= DeceleratedSpeed;
                // A resistance below 1 makes the speed decay geometrically; at 1 or above, the
                // slowdown never ends.
                DeceleratedSpeed *= GetResistance();


                // when speed is low enough, we can stop deceleration. This is to prevent endless xxe-08 for example, where the camera just has a minor inprecision, resulting in visible stutter
                int x = (int)(DeceleratedSpeed.x * DecelerationStopPrecision);
                // Example: with a precision of 100, a speed of 0.004 on x and z truncates to 0 and
                // deceleration stops, while 0.02 gives 2 and continues.
                int y = (int)(DeceleratedSpeed.z * DecelerationStopPrecision);
                if (x == 0 && y == 0)
                {
                    IsDecelerating = false;
                    DeceleratedSpeed = Vector3.zero;
                    OnCameraMovementStopped();
                }
            }
        }

        protected abstract Vector3 CalculateSwipeSpeed(Vector2 swipeVectorFromGesture);

        protected Vector2 ToResolutionIndependent(Vector2 swipeDirection)
        {
            var referenceResolution = ReferenceCameraResolution;
            var resolution = Resolution;
            // Example: a 192 by 108 pixel swipe on a 1920 by 1080 screen with a 1280 by 720
            // reference becomes 128 by 72. Resolution must not be zero on either axis.
            return new Vector2(swipeDirection.x / resolution.x * referenceResolution.x, swipeDirection.y / resolution.y * referenceResolution.y);
        }

        protected float ToResolutionIndependent(float pinchDelta)
        {
            var referenceResolution = ReferenceCameraResolution;
            // Only the vertical ratio is used, so pinch distances scale with screen height.
            return (pinchDelta / Resolution.y * referenceResolution.y);
        }

        protected abstract float GetResistance();

        protected abstract void MovePinch(float deltaPinch);

        protected virtual void MoveByEditorInput()
        {
        }

        #region Camera Movement Handling

        private void OnSwipeStart(Gesture obj)
        {
            isSwiping = true;
            // Clears inertia left from a previous swipe; Stopped fires only if that inertia was
            // still running.
            StopDeceleration(null);
            OnCameraMovementStarted();
        }

        private void OnSwipeEnd(Gesture gesture)
        {
            isSwiping = false;
            // Deceleration starts from the DeceleratedSpeed stored by the last OnSwipe call.
            IsDecelerating = true;
        }

        protected void StopDeceleration(Gesture gesture)
        {
            bool wasDecelerating = IsDecelerating;
            DeceleratedSpeed = Vector3.zero;
            IsDecelerating = false;
            isSwiping = false;
            if (wasDecelerating)
            {
                OnCameraMovementStopped();
            }
        }

        protected virtual void OnSwipe(Gesture gesture)
        {
            // Turned off so that LateUpdate does not move the camera a second time while the
            // finger is down.
            IsDecelerating = false;
            isSwiping = true;

            Vector2 swipeDirection = this.ToResolutionIndependent(gesture.swipeVector);

            if (gesture.touchCount == 2)
            {
                // A two-finger swipe moves at half speed.
                swipeDirection *= 0.5f;
            }

            swipeDirection = this.CalculateSwipeSpeed(swipeDirection);

            var toMove = new Vector3(swipeDirection.x, 0, swipeDirection.y);
            CurrentPosition -= toMove;
            DeceleratedSpeed = toMove;
        }

        protected virtual void OnPinch(Gesture gesture)
        {
            if (!isZooming)
            {
                OnCameraMovementStarted();
            }
            isZooming = true;
            MovePinch(ToResolutionIndependent(gesture.deltaPinch));
        }

        private void OnPinchEnd(Gesture obj)
        {
            isZooming = false;
        }

        protected virtual Vector3 CurrentPosition
        {
            set { transform.position = value; }
            get { return transform.position; }
        }

        public bool IsMoving
        {
            get
            {
                // Through IsZooming, the camera counts as moving whenever two or more touches are
                // down, even between pinch callbacks.
                return IsDecelerating || isSwiping || IsMovingInEditor || IsZooming;
            }
        }

        public bool IsZooming
        {
            get
            {
                return EasyTouch.GetTouchCount() >= 2;
            }
        }
        #endregion

        private void OnCameraMovementStarted()
        {
            CameraMovementStarted.Fire();
        }

        private void OnCameraMovementStopped()
        {
            CameraMovementStopped.Fire();
        }
    }
}
