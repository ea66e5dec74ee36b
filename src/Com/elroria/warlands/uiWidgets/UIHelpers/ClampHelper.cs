using UnityEngine;

namespace com.elroria.warlands.uiWidgets.UIHelpers
{
    /// <summary>
    /// Keeps an indicator inside its parent: a point in the canvas's space (origin at the centre)
    /// plus an offset is pulled onto an ellipse or circle around the parent's centre when it lies
    /// outside it, or into the parent's rect. Radii are fractions of the parent's half size (1 and
    /// 1: the ellipse touching the parent's edges), less half the indicator's size so that it stays
    /// whole on screen. The result is in the parent's local space.
    /// </summary>
    public static class ClampHelper
    {
        public static Vector2 ClampPositionElliptic(Rect indicatorRect, Vector2 screenPoint, float horizontalRadius, float verticalRadius, Vector2 offset, RectTransform parent, Canvas canvas)
        {
            Vector2 half = parent.rect.size * 0.5f;
            return ClampToEllipse(screenPoint + offset, half.x * horizontalRadius - indicatorRect.width * 0.5f, half.y * verticalRadius - indicatorRect.height * 0.5f);
        }

        public static Vector2 ClampPositionToCircle(Rect indicatorRect, Vector2 screenPoint, float radius, Vector2 offset, RectTransform parent, Canvas canvas)
        {
            Vector2 half = parent.rect.size * 0.5f;
            float pixels = Mathf.Min(half.x, half.y) * radius - Mathf.Max(indicatorRect.width, indicatorRect.height) * 0.5f;
            return ClampToEllipse(screenPoint + offset, pixels, pixels);
        }

        /// <summary>
        /// The position moved into the parent's rect, kept the border and half the indicator's
        /// size away from its edges (the offset is already in the position).
        /// </summary>
        public static Vector2 ClampPositionRect(Vector2 position, Vector2 indicatorSize, Rect parentRect, Canvas canvas, Vector2 border, Vector2 offset)
        {
            Vector2 inset = border + indicatorSize * 0.5f;
            return new Vector2(
                Mathf.Clamp(position.x, parentRect.xMin + inset.x, parentRect.xMax - inset.x),
                Mathf.Clamp(position.y, parentRect.yMin + inset.y, parentRect.yMax - inset.y));
        }

        private static Vector2 ClampToEllipse(Vector2 point, float horizontalRadius, float verticalRadius)
        {
            if (PointHelper.IsInsideEllipse(point, horizontalRadius, verticalRadius))
            {
                return point;
            }
            // The ellipse's point on the line from its centre through the point.
            float angle = Mathf.Atan2(point.y * horizontalRadius, point.x * verticalRadius) * Mathf.Rad2Deg;
            return PointHelper.ToEllipse(horizontalRadius, verticalRadius, angle);
        }
    }
}
