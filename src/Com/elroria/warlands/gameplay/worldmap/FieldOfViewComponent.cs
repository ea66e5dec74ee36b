/*
 * Scales this object by a view radius: the target scale is the base scale plus the radius times
 * radiusFactor on every axis. If a sibling ScaleAnimationComponent with a play action exists, the
 * change is animated; otherwise the scale is set directly.
 */
using UnityEngine;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class FieldOfViewComponent : MonoBehaviour
    {
        [SerializeField]
        private Vector3 baseScale;
        [SerializeField]
        private float radiusFactor;

        private ScaleAnimationComponent scaleAnimation;

        protected void Awake()
        {
            scaleAnimation = GetComponent<ScaleAnimationComponent>();
        }

        public void SetViewRadius(int radius)
        {
            if (scaleAnimation && scaleAnimation.PlayAnimation != null)
            {
                // A radius of zero or less animates to zero scale rather than to the base scale.
                scaleAnimation.EndValue = (radius) > 0 ? TargetScale(radius) : Vector3.zero;
                scaleAnimation.PlayAnimation.Invoke();
            }
            else
            {
                transform.localScale = TargetScale(radius);
            }
        }

        private Vector3 TargetScale(int radius)
        {
            // Example: a baseScale of (1,1,1), a radiusFactor of 0.5 and a radius of 3 give
            // (2.5,2.5,2.5).
            return baseScale + (radius) * Vector3.one * radiusFactor;
        }

    }
}
