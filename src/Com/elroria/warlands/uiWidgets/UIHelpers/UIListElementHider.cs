/*
 * Each LateUpdate compares the element's world rect with the viewport's world rect. Children are
 * switched and the event is raised only when the in-view state changes.
 */
using com.elroria.warlands.uiSystem.events;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.uiWidgets.UIHelpers
{
    /// <summary>
    /// Put on an element of a scrolled list: while the element lies outside the list's viewport
    /// its children are hidden, and ElementExitedView is raised each time it scrolls out.
    /// </summary>
    public class UIListElementHider : MonoBehaviour
    {
        [SerializeField] private RectTransform viewport;

        /// <summary>
        /// Reused buffer for GetWorldCorners, so no array is allocated each frame.
        /// </summary>
        private readonly Vector3[] corners = new Vector3[4];
        /// <summary>
        /// Starts true, so an element that begins outside the viewport is hidden and reported on
        /// its first LateUpdate.
        /// </summary>
        private bool inView = true;

        public event GenericEvent<UIListElementHider> ElementExitedView;

        private void Start()
        {
            if (viewport == null)
            {
                var scrollRect = GetComponentInParent<ScrollRect>();
                if (scrollRect != null)
                {
                    // Falls back to the nearest ScrollRect's viewport, or to the scroll rect's own
                    // transform when it has none.
                    viewport = scrollRect.viewport != null ? scrollRect.viewport : scrollRect.transform as RectTransform;
                }
            }
        }

        private void LateUpdate()
        {
            var element = transform as RectTransform;
            if (viewport == null || element == null)
            {
                return;
            }

            // World-space rects make the test independent of the element's and viewport's parents
            // and scales.
            bool nowInView = WorldRect(viewport).Overlaps(WorldRect(element));
            if (nowInView == inView)
            {
                return;
            }

            inView = nowInView;
            foreach (Transform child in transform)
            {
                // Only the children are toggled, so the element keeps its place in the list and
                // this component keeps running.
                child.gameObject.SetActive(inView);
            }

            if (!inView)
            {
                ElementExitedView.Fire(this);
            }
        }

        private Rect WorldRect(RectTransform rectTransform)
        {
            rectTransform.GetWorldCorners(corners);
            // GetWorldCorners puts the bottom-left corner at index 0 and the top-right at index 2.
            return Rect.MinMaxRect(corners[0].x, corners[0].y, corners[2].x, corners[2].y);
        }
    }
}
