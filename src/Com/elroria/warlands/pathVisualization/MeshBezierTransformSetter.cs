using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
    /// <summary>
    /// Ablity to modify curves positions using game object transforms.
    /// Used to experiment with the generation of procedural contours
    /// using points stored in gameobject transforms. 
    /// Note that every curve takes four points. Pay attention to this detail.
    /// </summary>
    [RequireComponent(typeof(MeshBezier))]
    public class MeshBezierTransformSetter : MonoBehaviour
    {
        [SerializeField]
        bool update;

        [SerializeField]
        List<TransformCubicBezier3dHandler> curves;

        [SerializeField]
        int numForTest;

        MeshBezier meshBezier;

        void Awake()
        {
            meshBezier = gameObject.GetComponent<MeshBezier>();
        }

        void Update()
        {
            // While update is ticked, the whole mesh is rebuilt every frame.
            if (update) {
                TransferPointsToMeshBezier();
            }
        }

        private void TransferPointsToMeshBezier()
        {
            // Create a position list, four per curve, using the transforms descriptions.
            List<Vector3> points = new List<Vector3>(curves.Count * 4);

            for (int i = 0; i < curves.Count; i++) {
                points.Add(curves[i].P0);
                points.Add(curves[i].P1);
                points.Add(curves[i].P2);
                points.Add(curves[i].P3);
            }

            // refreshAll defaults to true, so the shape, the curves and the sections are all
            // rebuilt.
            meshBezier.SetCurvePoints(points);
        }
    }
}
