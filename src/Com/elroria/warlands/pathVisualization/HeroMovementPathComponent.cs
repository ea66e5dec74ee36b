/*
 * Turns a hero's path into bezier points, hands them to the attached mesh and moves the end marker
 * onto the final tile. Each step adds four points, so the list holds four times as many points as
 * the path has steps. A missing or empty path clears both parts instead.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.pathfinding;
using com.elroria.warlands.gameplay.worldmap;
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
    /// <summary>
    /// Draws one hero path on the world map: a bezier mesh through the path's steps (one straight
    /// curve per step, from tile centre to tile centre) and an end point marker on the last tile.
    /// </summary>
    public class HeroMovementPathComponent : MonoBehaviour
    {
        [SerializeField]
        private MeshBezier meshBezier;

        [SerializeField]
        private Renderer endPoint;

        public MeshBezier MeshBezier
        {
            get { return meshBezier; }
        }

        public Renderer EndPoint
        {
            get { return endPoint; }
        }

        public void DrawPath(PathVO path)
        {
            // Clearing here hides any older path. It also guarantees that points is not empty when
            // the end marker reads its last entry.
            if (path == null || path.PathSteps.Count == 0)
            {
                ClearPath();
                return;
            }

            List<Vector3> points = new List<Vector3>();
            foreach (PathStepVO step in path.PathSteps)
            {
                Vector3 start = WorldMapHelper.HexCoordinateToUnityPosition(step.StartHexCoordinate, TilePositionType.Center);
                Vector3 end = WorldMapHelper.HexCoordinateToUnityPosition(step.EndHexCoordinate, TilePositionType.Center);
                points.Add(start);
                // The two inner points lie on the straight line at one and two thirds, which keeps
                // the curve straight. For example, a step from (0,0,0) to (3,0,0) gives (0,0,0),
                // (1,0,0), (2,0,0) and (3,0,0).
                points.Add(Vector3.Lerp(start, end, 1f / 3f));
                points.Add(Vector3.Lerp(start, end, 2f / 3f));
                points.Add(end);
            }
            if (meshBezier != null)
            {
                meshBezier.SetCurvePoints(points);
            }
            if (endPoint != null)
            {
                endPoint.transform.position = points[points.Count - 1];
                endPoint.gameObject.SetActive(true);
            }
        }

        public void ClearPath()
        {
            if (meshBezier != null)
            {
                meshBezier.Clear();
            }
            if (endPoint != null)
            {
                endPoint.gameObject.SetActive(false);
            }
        }
    }
}
