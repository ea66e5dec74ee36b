using System;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
    /// <summary>
    /// MeshBezier encapsulates the generation of a 3-Dimensional extruded mesh, by concatenating
    /// two or more cubic bezier curves, and extruding a set of points along these curves.
    /// 
    /// The curves use consecutive points. In order to join two or more bezier curves that are near
    /// one another, you need to repeat the last point of the previous bezier external as the
    /// first point of the next bezier curve. If you do not repeat it, it has the same effect
    /// as shifting the entire subsequent curve 3 steps forward. If you're wondering how to "unify"
    /// the curves into joining another, call UnifyCurves().
    /// 
    /// Attatching this component to a gameobject enables the control of the curves used to build this mesh.
    /// You can control it via code, giving it a "shape" that is extruded, as well as adding new curve placeholders.
    /// Each placeholder may hold the position of four points to control the shape of the bezier curve. They can be set
    /// either via code or via the inspector if you do not use code.
    /// 
    /// In the bezier curves, "p0" is the first point.
    /// "p1" is the first control point.
    /// "p2" is the second control point.
    /// "p3" is the last point.
    /// </summary>
    public class MeshBezier : MonoBehaviour
    {
        [SerializeField]
        float width;

        [SerializeField]
        bool vertical = false;

        [SerializeField]
        PathMeshSection sectionPrefab;

        [SerializeField]
        List<PositionCubicBezier3dHandler> curves;

        /// <summary>
        /// Editor toggle to draw gizmos in the editor or not.
        /// Causes games to run slower, so always
        /// leave to false == better.
        /// </summary> 
        [SerializeField]
        bool drawGizmos;

        List<PathMeshSection> sections;

        public ExtrudeShape Shape { get; private set; }
        public Material ShapeMaterial { get; set; }

        void Awake()
        {
            // The list must come from serialization; a null curves list fails here.
            sections = new List<PathMeshSection>(curves.Count);
        }

        /// <summary>
        /// An empty list passes the multiple-of-4 check and shrinks everything to zero curves,
        /// destroying every section.
        /// </summary>
        public void Clear()
        {
            SetCurvePoints(new List<Vector3>());
        }

        /// <summary>
        /// Specify a list points whose number is a multiple of 4, which defines several bezier curves.
        /// If the number of points specified is quite different than the previous number,
        /// all shapes will be refreshed and reinstantiated. The extruded shape might need to be refreshed.
        /// </summary>
        /// <param name="points"></param>
        public void SetCurvePoints(List<Vector3> points, bool refreshAll = true)
        {
            // Ensure points are a multiple of 4.
            if (points.Count % 4 != 0) {
                return;
            }

            int finalCurveCount = points.Count / 4;

            // Equalize the amount of maintained curves to support the adjustments needed, both for
            // growing the lists, or shrinking them.
            AdjustCurveQuantities(finalCurveCount);

            // Refresh the points for every curve.
            int index = 0;
            for (int i = 0; i < finalCurveCount; i++) {
                // Each setter updates that curve's bezier right away, so four bezier updates
                // happen per curve here.
                curves[i].P0 = points[index++];
                curves[i].P1 = points[index++];
                curves[i].P2 = points[index++];
                curves[i].P3 = points[index++];;
            }

            // Control whether or not all sections and the shape will be refreshed.
            if (refreshAll) {
                RefreshShape();
                RefreshAllCurves();
                RefreshMeshSections();
            }
        }

        /// <summary>
        /// Adjust the ammount of maintained curves to support the adjustments needed, both for
        /// growing the lists, or shrinking them.
        /// </summary>
        void AdjustCurveQuantities(int numCurves)
        {
            // If less curves are required, just pop curves from the list.
            if (curves.Count > numCurves) {
                // Removes from the end of the list, so the curves that stay keep their indices.
                while (curves.Count != numCurves) {
                    curves.Remove(curves[curves.Count - 1]);
                }
            }
            // If more curves are required, add new elements...
            else if (curves.Count < numCurves) {
                while (curves.Count != numCurves) {
                    curves.Add(new PositionCubicBezier3dHandler());
                }
            }
           // ...nothing happens if the amount is the same
        }

        /// <summary>
        /// Refreshes the mesh sections, whose amount might be different than the amount of curves.
        /// </summary>
        public void RefreshMeshSections()
        {
            // We want n sections for n curves. 
            if (curves.Count > sections.Count) {
                while (curves.Count != sections.Count) {
                    PathMeshSection newSection = Instantiate(sectionPrefab) as PathMeshSection;
                    sections.Add(newSection);

                    // This parenting is to enable manipulation of the whole path via transforms (e.g. moving it somewhere).
                    newSection.transform.parent = transform;

                    // Optional: if it was already assigned a material even before the sections were created, assign
                    // the material to the new mesh.
                    if (ShapeMaterial != null) {
                        newSection.SetMaterial(ShapeMaterial);
                    }
                }
            }
            else if (curves.Count < sections.Count) {
                while (curves.Count != sections.Count) {
                    // Destroy is deferred to the end of the frame, but the list entry goes away
                    // immediately.
                    Destroy(sections[sections.Count - 1].gameObject);
                    sections.Remove(sections[sections.Count - 1]);
                }
            }

            for (int i = 0; i < sections.Count; i++) {
                // Every section is rebuilt on each call, including sections whose curve did not
                // change.
                sections[i].BuildMesh(curves[i].Bezier, Shape);
            }
        }

        /// <summary>
        /// Moves the points of curve sequentially, meaning that p0 of the following curve will be set
        /// as the p3 of the previous curve.
        /// </summary>
        public void UnifyCurves(bool refreshAfterUnifying = true)
        {
            for (int i = 0; i < curves.Count - 1; i++) {
                // Only each curve's start point is overwritten; its control points keep their old
                // positions.
                curves[i + 1].P0 = curves[i].P3;
            }

            if (refreshAfterUnifying) {
                RefreshAllCurves();
            }
        }

        public void RefreshAllCurves()
        {
            for (int i = 0; i < curves.Count; i++) {
                curves[i].UpdateCurve();
            }
        }

        /// <summary>
        /// The argument is a count, not an inclusive index: curves 0 up to finalIndexToRefresh - 1
        /// are refreshed, and values above the curve count are clamped.
        /// </summary>
        public void RefreshCurves(int finalIndexToRefresh)
        {
            if (finalIndexToRefresh > curves.Count) {
                finalIndexToRefresh = curves.Count;
            }

            for (int i = 0; i < finalIndexToRefresh; i++) {
                curves[i].UpdateCurve();
            }
        }

        public void RefreshShape()
        {
            GenerateShape();
        }

        /// <summary>
        /// Builds a two-point flat line of the given width centred on the local origin, meant to be
        /// swept along the curve. Vertical stands the line upright along local Y, with normals
        /// facing left.
        /// </summary>
        void GenerateShape()
        {
            Vector2[] points;
            Vector2[] normals;
            // A single line joins point 0 to point 1, which gives one quad per path step.
            int[] lineIndices = new[] { 0, 1 };
            float[] sideSeparationProportions = new[] { 0f, 1f };

            if (vertical) {
                points = new[] { new Vector2(0, width/2), new Vector2(0, -width/2) };
                normals = new[] { Vector2.left, Vector2.left };
            }
            else {
                points = new[] { new Vector2(width/2, 0), new Vector2(-width/2, 0) };
                normals = new[] { Vector2.up, Vector2.up };
            }

            // Shape shoud always be about local center vertically, edge to edge
            Shape = new ExtrudeShape(points, normals, lineIndices, sideSeparationProportions);
        }

        void OnDrawGizmos()
        {
            if (!drawGizmos) {
                return;
            }
            DrawShapeGizmos();

            for (int i = 0; i < curves.Count; i++) {
                // Takes 100 samples per curve for the gizmo dots.
                DrawLineGizmos(curves[i].Bezier, 100);
            }
        }

        void DrawLineGizmos(CubicBezier3D bezier, int numSamples)
        {
            if (bezier == null) return;

            Gizmos.color = Color.white;
            Gizmos.DrawLine(bezier.P0, bezier.P1);
            Gizmos.DrawLine(bezier.P2, bezier.P3);

            Gizmos.color = Color.yellow;
            Gizmos.DrawSphere(bezier.P0, 0.5f);
            Gizmos.DrawSphere(bezier.P1, 0.5f);
            Gizmos.DrawSphere(bezier.P2, 0.5f);
            Gizmos.DrawSphere(bezier.P3, 0.5f);

            Gizmos.color = Color.blue;
            Vector3 pos = Vector3.zero;

            float amount = 1f / numSamples;

            // Float stepping can fall just short of or past 1, so the end point may not get a dot.
            for (float t = 0; t <= 1f; t += amount) {
                pos = bezier.GetPoint(t);
                Gizmos.DrawSphere(pos, 0.1f);
            }
        }

        void DrawShapeGizmos()
        {
            // Don't try to draw a shape with invalid parameters.
            if (Shape.ExtrudePoints == null) {
                return;
            }

            // Shape drawn at origin
            Vector3 localOrigin = Vector3.zero;
            if (curves != null && curves.Count > 0) {
                // The shape preview is drawn at the start of the first curve so it lines up with
                // the path.
                localOrigin = curves[0].Bezier.P0;
            }

            // Draw a sphere on every shape extrude point
            for (int i = 0; i < Shape.ExtrudePoints.Length; i++) {
                Gizmos.DrawSphere(Shape.ExtrudePoints[i].Point + localOrigin, .15f);
            }

            // Draw a line around the shape with the indices specified in Shape.Lines
            Gizmos.color = Color.red;
            for (int i = 0; i < Shape.Lines.Length - 1; i++) {
                Gizmos.DrawLine(Shape.ExtrudePoints[Shape.Lines[i]].Point + localOrigin,
                                Shape.ExtrudePoints[Shape.Lines[i + 1]].Point + localOrigin);
            }
        }
    }
}
