using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.tutorial.vos
{
    /// <summary>
    /// Settings of one tutorial indicator arrow. The arrow points either at a GameObject that the
    /// caller already has, or at the component registered for the tutorial under
    /// TutorialRegistryName; the indicator arrow command then fills in TargetGameObject.
    /// </summary>
    public class IndicatorArrowVO
    {
        public IndicatorArrowVO(GameObject targetGameObject, ScreenAnimationType pointerPosition, float distanceToMove, bool isObjectInWorldspace = false)
        {
            TargetGameObject = targetGameObject;
            PointerPosition = pointerPosition;
            DistanceToMove = distanceToMove;
            IsObjectInWorldspace = isObjectInWorldspace;
        }

        public IndicatorArrowVO(string tutorialRegistryName, ScreenAnimationType pointerPosition, float distanceToMove, bool isObjectInWorldspace)
        {
            TutorialRegistryName = tutorialRegistryName;
            PointerPosition = pointerPosition;
            DistanceToMove = distanceToMove;
            IsObjectInWorldspace = isObjectInWorldspace;
        }

        public GameObject TargetGameObject { get; set; }

        public string TutorialRegistryName { get; private set; }

        public ScreenAnimationType PointerPosition { get; private set; }

        public float DistanceToMove { get; private set; }

        public bool IsObjectInWorldspace { get; private set; }

        public Vector2 OffsetFromTargetCenter { get; set; }

        public Vector3 Scale { get; set; }

        /// <summary>
        /// Length of one animation loop, in seconds.
        /// </summary>
        public float Duration { get; set; }

        /// <summary>
        /// Seconds until the arrow disappears.
        /// </summary>
        public float TotalDuration { get; set; }

        public bool IsDestroyedAfterUserTaps { get; set; }

        public bool IsTracked { get; set; }
    }
}
