using UnityEngine;

namespace com.elroria.warlands.uiWidgets.UIHelpers
{
    public static class PointHelper
    {
        /// <summary>
        /// Returns if a point is out of a rect.
        /// </summary>
        /// <param name="screenPoint">Point to test.</param>
        /// <param name="viewRect">Area to test.</param>
        /// <returns></returns>
        public static bool IsOutOfView(Vector2 screenPoint, Rect viewRect)
        {
            // Points exactly on an edge count as inside, because the comparisons are strict.
            return screenPoint.x < viewRect.xMin || screenPoint.y < viewRect.yMin ||
                   screenPoint.x > viewRect.xMax || screenPoint.y > viewRect.yMax;
        }

        /// <summary>
        /// Returns whether a particular point is inside an ellipse.
        /// </summary>
        /// <param name="point">Point to test.</param>
        /// <param name="hRadius">Horizontal.</param>
        /// <param name="vRadius">Vertical.</param>
        /// <returns></returns>
        public static bool IsInsideEllipse(Vector2 point, float hRadius, float vRadius)
        {
            // The point is relative to the ellipse centre. Radii 4 and 2 with point (2,1): 4/16 +
            // 1/4 = 0.5, so inside; boundary points count as inside. A zero radius gives infinity
            // or NaN, so the result is false.
            return
            (
                (point.x*point.x)/(hRadius*hRadius) +
                (point.y*point.y)/(vRadius*vRadius)
            ) <= 1.0f;
        }

        /// <summary>
        /// Returns a <c>Vector2</c> that can be places in a ellipse with the given axis.
        /// </summary>
        /// <param name="horizontalRadius">Horizontal axis size.</param>
        /// <param name="vertRadius">Vertival axis size.</param>
        /// <param name="angle">Angle to place it in the elipse circunference.</param>
        /// <returns></returns>
        public static Vector2 ToEllipse(float horizontalRadius, float vertRadius, float angle)
        {
            // Angle is in degrees, measured from the horizontal axis. Radii 4 and 2 at 90 degrees
            // give about (0, 2); at 0 degrees, (4, 0).
            var angInRad = Mathf.Deg2Rad * angle;
            var x = horizontalRadius * Mathf.Cos(angInRad);
            var y = vertRadius * Mathf.Sin(angInRad);
            return new Vector2
                (
                    x,
                    y
                );
        }
    }
}
