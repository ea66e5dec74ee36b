/*
 * Places a UI indicator each frame at the canvas position of a world target, either a followed
 * Transform or a fixed position. OnEnable caches the root canvas, its rect and the parent rect and
 * picks a camera. LateUpdate projects the target, decides visibility and positions the indicator
 * through ClampHelper according to the clamp mode, then optionally turns the indicator and an
 * arrow notch along the line from target to indicator. ExecuteInEditMode makes this run in the
 * editor as well.
 */
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.uiWidgets.enums;

namespace com.elroria.warlands.uiWidgets
{
    /// <summary>
    /// A UIManager for transforming world coordinates into UI coordinates and visualize these
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    [ExecuteInEditMode]
    public class UIWorldSpaceIndicator : MonoBehaviour
    {
        /// <summary>
        /// The optional target to "follow". if none is set, the TargetPosition is used directly
        /// </summary>
        public Transform TargetTransform
        {
            get
            {
                return targetTransform;
            }
            set
            {
                targetTransform = value;
            }
        }
        
        /// <summary>
        /// The target position of the indicator. only used, if TargetTransform is not set 
        /// </summary>
        public Vector3 TargetPosition { get; set; }

        /// <summary>
        /// Distance to screen borders
        /// </summary>
        public Vector2 Border
        {
            get
            {
                return border;
            }
            set
            {
                border = value;
            }
        }

        /// <summary>
        /// The camera used to compute the indicator target position
        /// </summary>
        public Camera WorldCamera
        {
            get
            {
                return worldCamera;
            }
            set
            {
                worldCamera = value;
            }
        }
        
        /// <summary>
        /// Defines what happens, if the target position is (partially) off-screen:
        /// None: the indicator will try to stay at the original position
        /// Borders: the indicator will stick to the screen borders
        /// Circular: the indicator stick to a circle around the center of the screen. The circle radius can be defined. The indicator disappears, if the target position is inside this circle. 
        /// Elliptical: same as circle, only that horizontal and vertical radii can be specified.
        /// </summary>
        public ClampType ClampType
        {
            get
            {
                return clampType;
            }
            set
            {
                clampType = value;
            }
        }
        
        /// <summary>
        /// The visual indicator representing the world space element
        /// </summary>
        public RectTransform Indicator
        {
            get
            {
                return indicator;
            }
            set
            {
                indicator = value;
            }
        }

        public RectTransform ArrowNotch
        {
            get
            {
                return arrowNotch;
            }
            set
            {
                arrowNotch = value;
                // The parent is cached here because RotateIndicator works in the notch's parent
                // space; a null value throws as its parent is read.
                this.arrowNotchParentTransform = this.arrowNotch.parent as RectTransform;
            }
        }

        public bool Rotate
        {
            get { return rotate; }
            set { rotate = value; }
        }

        public float Radius
        {
            get { return radius; }
            set { radius = value; }
        }
            
        public float VerticalRadius
        {
            get { return verticalRadius; }
            set { verticalRadius = value; }
        }
        
        /// <summary>
        /// Cached in OnEnable and read every LateUpdate, so they reflect the hierarchy at the time
        /// of enabling.
        /// </summary>
        private Canvas canvas;
        private RectTransform parentTransform;
        private RectTransform arrowNotchParentTransform;
        private RectTransform canvasRect;

        [SerializeField]
        private Transform targetTransform;
        /// <summary>
        /// When set, the indicator stays shown whatever PointHelper.IsOutOfView reports.
        /// </summary>
        [SerializeField]
        private bool dontHide;
        [SerializeField]
        private Camera worldCamera;
        [SerializeField]
        private RectTransform indicator;
        [SerializeField]
        private ClampType clampType;
        [SerializeField]
        private Vector2 border;
        /// <summary>
        /// Added directly to the point in None mode and passed to ClampHelper in the other three
        /// modes.
        /// </summary>
        [SerializeField]
        private Vector2 offset;
        [SerializeField]
        private bool rotate;
        /// <summary>
        /// Degrees added to every computed angle, for both the indicator and the arrow notch.
        /// </summary>
        [SerializeField]
        private float rotationOffset;
        /// <summary>
        /// Circle radius in Circular mode and horizontal radius in Elliptical mode.
        /// </summary>
        [SerializeField]
        private float radius;
        [SerializeField]
        private float verticalRadius;
        /// <summary>
        /// Not serialized, so the notch is only set through the ArrowNotch property.
        /// </summary>
        private RectTransform arrowNotch;

        public void OnEnable()
        {
            RectTransform rect = transform as RectTransform;
            if(rect == null)
            {
                throw new System.Exception("Transform is no RectTransform!");
            }
            
            // The root object of the hierarchy must carry a Canvas, since its RectTransform is
            // read next.
            canvas = rect.root.gameObject.GetComponent<Canvas>();
            canvasRect = canvas.GetComponent<RectTransform>();
            parentTransform = transform.parent as RectTransform;
            if(parentTransform == null)
            {
                throw new System.Exception("Parent transform is no RectTransform!");
            }
            
            // Falls back to Camera.main only when no camera was assigned, so a serialized camera
            // wins.
            if(worldCamera == null)
            {
                worldCamera = Camera.main;
            }
        }

        public void LateUpdate()
        {
            // A missing indicator throws every frame instead of being skipped.
            if(Indicator == null)
            {
                throw new System.InvalidOperationException("Indicator not set!");
            }

            UpdateIndicator();
        }

        private void UpdateIndicator()
        {
            Vector2 screenPoint;
            if(CheckTargetInSight(out screenPoint))
            {
                SetIndicatorPosition(screenPoint);
                // Activation is only written when it changes, while hiding writes it every frame
                // the check fails.
                if(!Indicator.gameObject.activeSelf){
                    Indicator.gameObject.SetActive(true);
                }

            }
            else
            {
                Indicator.gameObject.SetActive(false);
            }
        }
        
        private void SetIndicatorPosition(Vector2 screenPoint)
        {

            Vector2 clampedPosition = screenPoint;
            switch(clampType)
            {
                case ClampType.None:
                    clampedPosition += offset;
                    break;
                case ClampType.Borders:
                    // Borders mode first applies an elliptic clamp with both radii 1, then clamps
                    // the result inside the parent rect using border.
                    clampedPosition = ClampHelper.ClampPositionElliptic(this.Indicator.rect, screenPoint, 1f, 1f, this.offset, this.parentTransform, this.canvas);
                    clampedPosition = ClampHelper.ClampPositionRect(clampedPosition, Indicator.rect.size, this.parentTransform.rect, this.canvas, border, this.offset);
                    break;
                case ClampType.Circular:
                    clampedPosition = ClampHelper.ClampPositionToCircle(this.Indicator.rect, screenPoint, this.Radius, this.offset, this.parentTransform, this.canvas);
                    break;
                case ClampType.Elliptical:
                    clampedPosition = ClampHelper.ClampPositionElliptic(this.Indicator.rect, screenPoint, this.Radius, this.VerticalRadius, this.offset, this.parentTransform, this.canvas);
                    break;
            }
            // Any ClampType not listed leaves the point unchanged; assigning the Vector2 sets the
            // local z to 0.
            Indicator.localPosition = clampedPosition;

            if(this.Rotate)
            {
                this.RotateIndicator(this.indicator, this.parentTransform, screenPoint, clampedPosition);
            }
            // The notch turns whenever it is set, independent of Rotate.
            if(arrowNotch != null){
                this.RotateIndicator(this.arrowNotch, this.arrowNotchParentTransform, screenPoint, clampedPosition);
            }

        }
        
        private bool CheckTargetInSight(out Vector2 screenPoint)
        {
            // A set TargetTransform always overrides TargetPosition.
            Vector3 targetPosition = (TargetTransform == null) ? this.TargetPosition : TargetTransform.position;
            screenPoint = CameraHelper.WorldspacePositionInCanvasSpace(worldCamera, targetPosition, this.canvasRect);
            // True means show: it holds when IsOutOfView holds for the point and canvas rect, or
            // always with dontHide.
            return PointHelper.IsOutOfView(screenPoint, this.canvasRect.rect) || dontHide;
        }
        
        private void RotateIndicator(Transform target, RectTransform parent, Vector2 objectPoint, Vector2 indicatorPoint)
        {
            Vector2 objectPointInLocal;
            // A null camera converts the point as for a screen-space overlay canvas, giving the
            // target in the parent's local space.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(parent, objectPoint, null, out objectPointInLocal);
            Vector2 direction = indicatorPoint - objectPointInLocal;
            direction.Normalize();
            // The angle points from target to indicator, counterclockwise from +x. Example:
            // indicator at (0,100) and target at (0,0) give direction (0,1) and 90 degrees plus
            // rotationOffset; if both coincide, Normalize leaves a zero vector and the angle is
            // just rotationOffset.
            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg + this.rotationOffset;

            // Sets world rotation about the z axis, so the parent's rotation is not added on top.
            target.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
    }
}
