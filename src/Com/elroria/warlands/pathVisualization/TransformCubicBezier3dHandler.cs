/*
 * Keeps an OrientedPointBezier in step with four scene transforms. Setting a transform, or a
 * position through P0–P3, copies all four current transform positions into the curve. The curve
 * holds copies of those positions, not the transforms, so moving a transform directly leaves the
 * curve unchanged until UpdateCurve runs. MeshBezierTransformSetter reads P0–P3 from a list of
 * these handlers and passes them to MeshBezier, which builds its own curves.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
    /// <summary>
    /// A wrapper class to create and handle cubic bezier curves by transforms.
    /// </summary>
    [Serializable]
    public class TransformCubicBezier3dHandler 
    {
        [SerializeField]
        Transform p0;

        [SerializeField]
        Transform p1;

        [SerializeField]
        Transform p2;

        [SerializeField]
        Transform p3;

        /// <summary>
        /// Stores the transforms and samples their positions at once, so all four must already be
        /// assigned.
        /// </summary>
        public TransformCubicBezier3dHandler(Transform p0, Transform p1, Transform p2, Transform p3)
        {
            CreateCurve(p0, p1, p2, p3);
        }

        /// <summary>
        /// Gets the bezier.
        /// </summary>
        /// <value>The bezier.</value>
        public OrientedPointBezier Bezier { get; set; }

        /// <summary>
        /// Swapping in a new transform re-syncs all four curve points, not only this one.
        /// </summary>
        public Transform P0Transform
        {
            get { return p0; }
            set
            {
                p0 = value;
                UpdateCurve();
            }
        }

        public Transform P1Transform
        {
            get { return p1; }
            set
            {
                p1 = value;
                UpdateCurve();
            }
        }

        public Transform P2Transform
        {
            get { return p2; }
            set
            {
                p2 = value;
                UpdateCurve();
            }
        }

        public Transform P3Transform
        {
            get { return p3; }
            set
            {
                p3 = value;
                UpdateCurve();
            }
        }

        /// <summary>
        /// Setting a position moves the transform itself in the scene, then pushes every point into
        /// the curve.
        /// </summary>
        public Vector3 P0
        {
            get { return p0.position; }
            set
            {
                p0.position = value;
                UpdateCurve();
            }
        }

        public Vector3 P1 
        {
            get { return p1.position; }
            set
            {
                p1.position = value;
                UpdateCurve();
            }
        }

        public Vector3 P2
        {
            get { return p2.position; }
            set
            {
                p2.position = value;
                UpdateCurve();
            }
        }

        public Vector3 P3
        {
            get { return p3.position; }
            set
            {
                p3.position = value;
                UpdateCurve();
            }
        }

        /// <summary>
        /// Updates the curve.
        /// </summary>
        public void UpdateCurve()
        {
            // If for some reason the curve was never created...
            // Re-create one.
            if (Bezier == null) {
                // Rebuilds the curve when Bezier is null, for example after it was cleared through
                // its public setter.
                CreateCurve(p0, p1, p2, p3);
            }
            else
            {
                // Manually change the positions, so we don't need to generate new objects
                // every time we change a curve.
                Bezier.P0 = p0.position;
                // Each point setter on OrientedPointBezier marks its cached samples dirty, so the
                // next GetOrientedPoints call resamples instead of allocating a new curve.
                Bezier.P1 = p1.position;
                Bezier.P2 = p2.position;
                Bezier.P3 = p3.position;
            }
        }

        private void CreateCurve(Transform p0, Transform p1, Transform p2, Transform p3)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;

            // The curve receives the positions as they are at this moment.
            Bezier = new OrientedPointBezier(p0.position, p1.position, p2.position, p3.position);
        }
    }
}
