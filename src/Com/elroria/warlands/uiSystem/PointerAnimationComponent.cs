/*
 * Places a UI indicator beside a target, which is either a RectTransform or a world Transform, and
 * loops a linear yoyo tween that pushes it away from the target along the side chosen by
 * pointerPosition. Setup must run before Play, and Play runs it on demand. In reparent mode Setup
 * parents the indicator under the target. Otherwise the indicator stays put and follows the
 * target, whose position CameraHelper projects into canvas space through mainCamera. In follow
 * mode LateUpdate re-projects the target every frame and restarts Play whenever it moved. A
 * lifetime, a dead target or a tap raises OnArrowDestroyed.
 */
using System;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.helpers;
using DG.Tweening;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
    [AddComponentMenu("Animation/Pointer")]
    public class PointerAnimationComponent : AAnimationComponent
    {
        /// <summary>
        /// Picks the side and rotation used by Play; None is rejected by Setup in reparent mode and
        /// leaves Play's tween with no travel.
        /// </summary>
        [SerializeField]
        private ScreenAnimationType pointerPosition;

        /// <summary>
        /// The RectTransform that is moved, rotated and tweened; Setup falls back to this object's
        /// own RectTransform when it is unset.
        /// </summary>
        [SerializeField]
        private RectTransform indicatorObject;

        /// <summary>
        /// Setup throws when this is null. If it is a RectTransform, the side positions come from
        /// its rect; otherwise they come from its projected pivot.
        /// </summary>
        [SerializeField]
        private Transform target;

        /// <summary>
        /// True keeps the indicator in its own hierarchy and tracks the target by projection in
        /// LateUpdate; false makes Setup parent it under the target.
        /// </summary>
        [SerializeField]
        private bool dontReparentObject;

        /// <summary>
        /// Canvas units the tween travels away from its start point; TopRight adds it to both x and
        /// y.
        /// </summary>
        [SerializeField]
        private int distanceToMove = 50;

        /// <summary>
        /// Camera passed to every CameraHelper projection in Setup, the side getters and
        /// LateUpdate.
        /// </summary>
        [SerializeField]
        private Camera mainCamera;

        public Camera MainCamera
        {
            get { return mainCamera; }
            set { mainCamera = value; }
        }

        ///<summary>
        /// position offset of the center. Center of the object on the target will be the result of Target.center + offsetFromTargetCenter
        ///</summary>
        [SerializeField]
        private Vector2 offsetFromTargetCenter;

        /// <summary>
        /// Lifetime in seconds of unscaled time; zero or less turns off LateUpdate's timer and its
        /// dead-target check.
        /// </summary>
        [SerializeField]
        private float totalDuration;

        /// <summary>
        /// Point projected in Setup: the renderer bounds centre in viewport space, or the target's
        /// world position when it has no child Renderer.
        /// </summary>
        private Vector3 targetPosition;

        /// <summary>
        /// Last canvas-space projection of the target; LateUpdate compares against it to detect
        /// movement.
        /// </summary>
        private Vector3 worldObjectPosition;

        /// <summary>
        /// Written as a side effect of the side getters, but only on their non-RectTransform path,
        /// and added by LateUpdate to the followed position; it stays zero until one of those
        /// getters runs.
        /// </summary>
        private Vector3 centerOffset;

        public ScreenAnimationType PointerPosition
        {
            get { return pointerPosition; }
            set { pointerPosition = value; }
        }
        public Transform Target
        {
            get { return target; }
            set { target = value; }
        }
        public int DistanceToMove
        {
            get { return distanceToMove; }
            set { distanceToMove = value; }
        }

        public bool DontReparentObject
        {
            get { return dontReparentObject; }
            set { dontReparentObject = value; }
        }
        /// <summary>
        /// Alias of indicatorObject set in Setup; every later call reads this field, not
        /// indicatorObject.
        /// </summary>
        private RectTransform pointerRectTransform;
        private RectTransform targetRectTransform;
        /// <summary>
        /// Taken from the Canvas on the hierarchy root and passed to each projection.
        /// </summary>
        private RectTransform canvasRectTransform;


        private bool isSetup;

        public bool IsSetup
        {
            get { return isSetup; }
        }
        
        public float TotalDuration
        {
            get { return totalDuration; }
            set { totalDuration = value; }
        }

        public Vector2 OffsetFromTargetCenter
        {
            get { return offsetFromTargetCenter; }
            set { offsetFromTargetCenter = value; }
        }

        /// <summary>
        /// Resolves the indicator, the canvas and the optional target RectTransform, then places
        /// the indicator by mode. It is only marked set up once every throw check has passed.
        /// </summary>
        public void Setup(bool autoPlay = false)
        {
            if (Target == null)
            {
                throw new ArgumentException("targetGameObject should't be null");
            }

            if (indicatorObject == null)
            {
                indicatorObject = gameObject.GetComponent<RectTransform>();
            }

            pointerRectTransform = indicatorObject;

            // Expects the root object of this hierarchy to carry a Canvas.
            canvasRectTransform = transform.root.GetComponent<Canvas>().GetComponent<RectTransform>();

            if (target is RectTransform)
            {
                targetRectTransform = target as RectTransform;
            }

            if (dontReparentObject)
            {
                //if the indicator should not be reparent, we have to calculate the world position and change the anchoredposition.
                var renderer = Target.GetComponentInChildren<Renderer>();
                // A Renderer anywhere under the target gives its visual centre. Without one the
                // pivot is used, so the pivot must sit at the object's centre.
                if (renderer != null)
                {
                    //calculating the renderers position in the cameras viewport space
                    var worldspaceTargetBound = CameraHelper.CalculateViewportSpaceBounds(mainCamera, renderer.bounds, canvasRectTransform);
                    //getting center of the renderer in the viewport space
                    targetPosition = worldspaceTargetBound.center;
                }
                else //take pivot of the target (transform of our target object has to be in the center of our 3d object)
                {
                    targetPosition = Target.position;
                }

                //calculating the worldspace position to the correct position
                worldObjectPosition = CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, targetPosition, canvasRectTransform);

                // Moves this object onto the projected point and zeroes the indicator's own
                // offset, so the indicator starts exactly on the target.
                transform.localPosition = worldObjectPosition;
                pointerRectTransform.anchoredPosition = Vector2.zero;
                pointerRectTransform.localPosition = new Vector2();
            }
            else
            {
                if (PointerPosition == ScreenAnimationType.None)
                {
                    throw new ArgumentException("PointerPosition is needed for an UI pointer");
                }

                // After reparenting, pivot, rotation and scale are reset so the side getters' rect
                // maths starts from a centred, unrotated indicator at unit scale.
                transform.SetParent(target);
                pointerRectTransform.anchoredPosition = Vector2.zero;
                pointerRectTransform.pivot = new Vector2(0.5f, 0.5f);
                pointerRectTransform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                pointerRectTransform.localScale = new Vector3(1f, 1f, 1f);
            }

            isSetup = true;
            if (autoPlay)
            {
                Play();
            }
        }

        protected override void Start()
        {
            base.Start();
            // Tap-to-dismiss is wired only here, so setting IsDestroyedAfterUserTaps after Start
            // has no effect. Any touch start, touch up or hover over a UI element dismisses.
            if (IsDestroyedAfterUserTaps)
            {
                EasyTouch.On_TouchStart += OnClick;
                EasyTouch.On_TouchUp += OnClick;
                EasyTouch.On_OverUIElement += new EasyTouch.OverUIElementHandler(OnClick);
            }
        }

        public bool IsDestroyedAfterUserTaps;

        /// <summary>
        /// Removes the handlers first so the dismissal runs once. Removing a newly built delegate
        /// works because C# delegates compare by target and method.
        /// </summary>
        private void OnClick(Gesture gesture)
        {
            EasyTouch.On_TouchUp -= OnClick;
            EasyTouch.On_UIElementTouchUp -= OnClick;
            EasyTouch.On_TouchStart -= OnClick;
            EasyTouch.On_OverUIElement -= new EasyTouch.OverUIElementHandler(OnClick);

            DestroyArrow();
       }

        /// <summary>
        /// Kills the previous looping tween first, because LateUpdate may call this every frame and
        /// the loops would otherwise stack.
        /// </summary>
        protected override void Play()
        {
            if (!isSetup)
            {
                Setup();
            }
            if (Tween != null)
            {
                Tween.Kill();
            }
            // In follow mode a separate indicator is recentred on this object, which carries the
            // followed position.
            if (DontReparentObject && pointerRectTransform != transform)
            {
                pointerRectTransform.anchoredPosition = Vector2.zero;
            }

            Vector2 pointerPos = pointerRectTransform.anchoredPosition;

            // Each case sets a rotation (Right 0, Top 90, Left 180, Bottom 270, TopRight 45),
            // places the indicator, reads back its anchored position and shifts the end point
            // outward. Example for Right: read x 120, distanceToMove 50, offset.y 10, end x 180.
            switch (pointerPosition)
            {
                case ScreenAnimationType.Right:
                    pointerRectTransform.localRotation = Quaternion.Euler(0f, 0f, 0f);
                    if (DontReparentObject)
                    {
                        transform.localPosition = RightPosition;
                    }
                    else
                    {
                        pointerRectTransform.anchoredPosition = RightPosition;
                    }
                    pointerPos = pointerRectTransform.anchoredPosition;
                    pointerPos.x = (pointerPos.x + distanceToMove + offsetFromTargetCenter.y);
                    break;

                case ScreenAnimationType.Left:

                    pointerRectTransform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                    if (DontReparentObject)
                    {
                        transform.localPosition = LeftPosition;
                    }
                    else
                    {
                        pointerRectTransform.anchoredPosition = LeftPosition;
                    }

                    pointerPos = pointerRectTransform.anchoredPosition;
                    pointerPos.x = (pointerPos.x - distanceToMove - offsetFromTargetCenter.y);
                    break;

                case ScreenAnimationType.Bottom:

                    pointerRectTransform.localRotation = Quaternion.Euler(0f, 0f, 270f);
                    if (DontReparentObject)
                    {
                        transform.localPosition = BottomPosition;
                    }
                    else
                    {
                        pointerRectTransform.anchoredPosition = BottomPosition;
                    }
                    pointerPos = pointerRectTransform.anchoredPosition;
                    pointerPos.y = (pointerPos.y - distanceToMove - offsetFromTargetCenter.y);
                    break;

                case ScreenAnimationType.Top:

                    pointerRectTransform.localRotation = Quaternion.Euler(0f, 0f, 90f);
                    if (DontReparentObject)
                    {
                        transform.localPosition = TopPosition;
                    }
                    else
                    {
                        pointerRectTransform.anchoredPosition = TopPosition;
                    }
                    pointerPos = pointerRectTransform.anchoredPosition;
                    pointerPos.y = (pointerPos.y + distanceToMove);
                    break;

                // Raises the pivot to the top edge, reuses TopPosition and moves diagonally up and
                // right.
                case ScreenAnimationType.TopRight:
                    pointerRectTransform.pivot = new Vector2(pointerRectTransform.pivot.x, 1f);
                    pointerRectTransform.localRotation = Quaternion.Euler(0f, 0f, 45f);
                    if (DontReparentObject)
                    {
                        transform.localPosition = TopPosition;
                    }
                    else
                    {
                        pointerRectTransform.anchoredPosition = TopPosition;
                    }
                    pointerPos = pointerRectTransform.anchoredPosition;
                    pointerPos.y = (pointerPos.y + distanceToMove);
                    pointerPos.x = (pointerPos.x + distanceToMove);

                    break;
            }
            // Loops forever (-1) as a yoyo, so the indicator bounces between its placed point and
            // pointerPos.
            Tween = pointerRectTransform.DOAnchorPos(pointerPos, AnimationDuration).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
        }

        /// <summary>
        /// Rect path: the target's top edge in its rect space plus the projected target position,
        /// with x shifted by the pointer width times (0.5 - pivot.x). Example: rect centre (0,0),
        /// height 80, offset (0,10), pointer pivot 0.5 gives (0,50) plus the projection. The other
        /// path adds the pointer size and the offset to the projected pivot.
        /// </summary>
        private Vector2 TopPosition
        {
            get
            {
                if (targetRectTransform != null)
                {
                    var worldSpace = CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, targetRectTransform.transform.position, canvasRectTransform);
                    return new Vector2(targetRectTransform.rect.center.x + (pointerRectTransform.rect.width * (0.5f - pointerRectTransform.pivot.x)+OffsetFromTargetCenter.x),
                        targetRectTransform.rect.center.y + targetRectTransform.rect.height * 0.5f + offsetFromTargetCenter.y) + worldSpace;
                }

                centerOffset = new Vector3(0, offsetFromTargetCenter.y);
                return CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, target.position, canvasRectTransform) + new Vector2(OffsetFromTargetCenter.x+pointerRectTransform.rect.width,
                    offsetFromTargetCenter.y + pointerRectTransform.rect.height);
            }
        }

        /// <summary>
        /// Mirror of TopPosition for the bottom edge. On the non-rect path the pivot correction is
        /// zero for a centred pivot (0.5,0.5), leaving the projection minus offset.y.
        /// </summary>
        private Vector2 BottomPosition
        {
            get
            {
                if (targetRectTransform != null)
                {
                    var worldSpace = CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, targetRectTransform.transform.position, canvasRectTransform);
                    return new Vector2(targetRectTransform.rect.center.x - (pointerRectTransform.rect.width * (0.5f - pointerRectTransform.pivot.x)-OffsetFromTargetCenter.x), targetRectTransform.rect.center.y - targetRectTransform.rect.height * 0.5f - offsetFromTargetCenter.y) + worldSpace;
                }

                centerOffset = new Vector3(0, -offsetFromTargetCenter.y);
                return new Vector2((-pointerRectTransform.rect.width)*(0.5f-pointerRectTransform.pivot.x), (-pointerRectTransform.rect.height) * (0.5f - pointerRectTransform.pivot.y))+CameraHelper.WorldspacePositionInCanvasSpace(mainCamera,target.position,canvasRectTransform)-new Vector2(0,offsetFromTargetCenter.y);
            }
        }

        /// <summary>
        /// Rect path: x = centre.x - width/2 - offset.y, which is the target's left edge pushed
        /// outward. The other path subtracts offset.y from the projected x.
        /// </summary>
        private Vector2 LeftPosition
        {

            get
            {
                if (targetRectTransform != null)
                {
                    var worldSpace = CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, targetRectTransform.transform.position, canvasRectTransform);
                    return new Vector2(targetRectTransform.rect.center.x - (targetRectTransform.rect.width * 0.5f) - offsetFromTargetCenter.y, targetRectTransform.rect.center.y + pointerRectTransform.rect.width * (0.5f - pointerRectTransform.pivot.y) + (OffsetFromTargetCenter.y)) + worldSpace;

                }

                centerOffset = new Vector3(-offsetFromTargetCenter.y, 0);
                return CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, target.position, canvasRectTransform) - new Vector2(offsetFromTargetCenter.y, 0);
            }
        }

        /// <summary>
        /// Rect path: x = centre.x + width/2 + offset.y, which is the target's right edge pushed
        /// outward. The other path adds offset.y to the projected x.
        /// </summary>
        private Vector2 RightPosition
        {
            get
            {

                if (targetRectTransform != null)
                {
                    var worldSpace = CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, targetRectTransform.transform.position, canvasRectTransform);
                    return new Vector2(targetRectTransform.rect.center.x + (targetRectTransform.rect.width * 0.5f) + offsetFromTargetCenter.y, targetRectTransform.rect.center.y - pointerRectTransform.rect.width * (0.5f - pointerRectTransform.pivot.y) + (OffsetFromTargetCenter.y)) + worldSpace;
                }

                centerOffset = new Vector3(offsetFromTargetCenter.y, 0);
                return CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, target.position, canvasRectTransform) + new Vector2(offsetFromTargetCenter.y, 0);
            }
        }

        protected override void Skip()
        {

        }

        protected override void Complete()
        {
        }

        /// <summary>
        /// Runs after the frame's Update calls, so it sees where the target moved this frame before
        /// re-projecting.
        /// </summary>
        public void LateUpdate()
        {
            if (dontReparentObject && isSetup && pointerRectTransform != null && Target != null)
            {
                Vector3 screenPos = CameraHelper.WorldspacePositionInCanvasSpace(mainCamera, Target.position, canvasRectTransform);
                if (screenPos != worldObjectPosition)
                {
                    worldObjectPosition = screenPos;
                    // Restarting Play on every change also restarts the bounce from its start
                    // point.
                    transform.localPosition = screenPos + centerOffset;

                    Play();
                }
            }
            // Time accumulates unscaled, so pause or slow motion does not stretch the lifetime.
            if (totalDuration > 0)
            {
                totalTimePassed += Time.unscaledDeltaTime;
                if (totalDuration < totalTimePassed || target == null || !target.gameObject.activeInHierarchy)
                {
                    DestroyArrow();
                }
            }
        }

        /// <summary>
        /// Fires OnArrowDestroyed, then clears its subscribers so each listener hears it at most
        /// once.
        /// </summary>
        private void DestroyArrow()
        {
            OnArrowDestroyed.Fire();
            OnArrowDestroyed = null;
        }

        public event GenericEvent OnArrowDestroyed;

        /// <summary>
        /// Seconds of unscaled time summed by LateUpdate while totalDuration is positive.
        /// </summary>
        private float totalTimePassed;
    }
}
