/*
 * A float rectangle stored as two corners, with y growing from Top to Bottom. Top and Left read
 * topLeft, Bottom and Right read bottomRight, and the other corners and the sizes are derived from
 * them. Nothing keeps the corners in order.
 */
using UnityEngine;

namespace Cyralia.Components
{
    /// <summary>
    /// A floating point based rect utilizing two Vector2's.
    /// </summary>
    public struct FRect
    {
        Vector2 topLeft;
        Vector2 bottomRight;

        public FRect(Vector2 topleft, Vector2 bottomright)
        {
            topLeft = topleft;
            bottomRight = bottomright;
        }

        /// <summary>
        /// Arguments come in (top, left, bottom, right) order but vectors are (x, y): FRect(1, 2,
        /// 5, 7) gives topLeft (2, 1) and bottomRight (7, 5), so Width is 5 and Height is 4.
        /// </summary>
        public FRect(float top, float left, float bottom, float right)
        {
            topLeft = new Vector2(left, top);
            bottomRight = new Vector2(right, bottom);
        }

        public Vector2 TopLeft
        {
            get { return topLeft; }
            set { topLeft = value; }
        }

        public Vector2 TopRight
        {
            get { return new Vector2(bottomRight.x, topLeft.y); }
            // Setting a derived corner writes one coordinate into each stored corner, so it also
            // moves TopLeft and BottomRight.
            set
            {
                bottomRight.x = value.x;
                topLeft.y = value.y;
            }
        }

        public Vector2 BottomRight
        {
            get { return bottomRight; }
            set { bottomRight = value; }
        }

        public Vector2 BottomLeft
        {
            get { return new Vector2(topLeft.x, bottomRight.y); }
            set
            {
                topLeft.x = value.x;
                bottomRight.y = value.y;
            }
        }

        public float Top
        {
            get { return TopLeft.y; }
            set { topLeft.y = value; }
        }

        public float Left
        {
            get { return TopLeft.x; }
            set { topLeft.x = value; }
        }

        public float Bottom
        {
            get { return BottomRight.y; }
            set { bottomRight.y = value; }
        }

        public float Right
        {
            get { return BottomRight.x; }
            set { bottomRight.x = value; }
        }

        /// <summary>
        /// Width of the Rect (Right - Left)
        /// </summary>
        public float Width
        {
            get { return bottomRight.x - topLeft.x; }
        }

        /// <summary>
        /// Height of the Rect (Bottom - Top)
        /// </summary>
        public float Height
        {
            // Negative when bottomRight.y is less than topLeft.y, since the corners are never
            // reordered.
            get { return bottomRight.y - topLeft.y; }
        }

        /// <summary>
        /// Checks to see if a point lies inside the Rect
        /// </summary>
        public bool Contains(Vector2 Point)
        {
            // Edges are inclusive, so a point on the border counts as inside; with reversed
            // corners no point passes.
            return ((topLeft.x <= Point.x) && (bottomRight.x >= Point.x) && (topLeft.y <= Point.y) && (bottomRight.y >= Point.y));
        }

        /// <summary>
        /// Checks to see if theis Rect intersects another Rect object
        /// </summary>
        public bool Intersects(FRect Rect)
        {
            // Rects that only share an edge count as intersecting, because the test uses strict
            // comparisons.
            return !((Bottom < Rect.Top) || (Top > Rect.Bottom) || (Right < Rect.Left) || (Left > Rect.Right));
        }
    }
}
