using UnityEngine;

namespace com.elroria.warlands.uiSystem.events
{
    /// <summary>
    /// A UI element's transform as the RectTransform that UI lists lay out (null for a transform
    /// that is not a UI element's); called on a transform or on a component of the element.
    /// </summary>
    public static class TransformExtensions
    {
        public static RectTransform rectTransform(this Component component)
        {
            return component.transform as RectTransform;
        }
    }
}
