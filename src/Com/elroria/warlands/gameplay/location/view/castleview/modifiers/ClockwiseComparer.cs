using System;
using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.castleview.modifiers
{
    /// <summary>
    /// Orders grid positions clockwise around an origin (rows grow downwards): by their angle from
    /// the column axis, the nearer one first at the same angle, so the origin itself comes first.
    /// </summary>
    public class ClockwiseComparer : IComparer<Vector2>, IComparer<IntVector2>
    {
        private readonly Vector2 origin;

        public ClockwiseComparer(Vector2 origin)
        {
            this.origin = origin;
        }

        public int Compare(Vector2 a, Vector2 b)
        {
            int result = Angle(a).CompareTo(Angle(b));
            return result != 0 ? result : (a - origin).sqrMagnitude.CompareTo((b - origin).sqrMagnitude);
        }

        public int Compare(IntVector2 a, IntVector2 b)
        {
            return Compare((Vector2)a, (Vector2)b);
        }

        private double Angle(Vector2 position)
        {
            return Math.Atan2(position.y - origin.y, position.x - origin.x);
        }
    }
}
