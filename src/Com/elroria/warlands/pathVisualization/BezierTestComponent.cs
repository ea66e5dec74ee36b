using UnityEngine;
using System.Collections.Generic;

namespace com.elroria.warlands.pathVisualization
{
	public class BezierTestComponent : MonoBehaviour 
	{
		[SerializeField]
		Transform p0;
		
		[SerializeField]
		Transform p1;
		
		[SerializeField]
		Transform p2;
		
		[SerializeField]
		Transform p3;
		
		[SerializeField]
		bool Test;
		
		[SerializeField]
		ExtrudeShapeTestComponent ShapeToExtrude;

		/// <summary>
		/// The sample length, or, in other words, how many points on the line are we drawing
		/// on the Gizmos.
		/// Setting too low a value will cause notorious lag.
		/// Only used for Testing Purposes.
		/// </summary>
		
		[SerializeField]
		float TOffset = 0.1f;
		
		OrientedPointBezier bezier;
		List<Vector3> linePoints; // The much-needed sampled points over the cuvature - only used for testing proposes.
		
		public ExtrudeShape Shape 
		{
			get { return ShapeToExtrude.Shape; }
		}
		
		public OrientedPointBezier Curve
		{
			get { return bezier; }
		}
		
		void Update()
		{
			if (Test) {
				// Cleared at once, so ticking the box in the inspector triggers exactly one
				// rebuild.
				Test = false;
				BuildCurve();
			}
			
			// hasChanged is never reset here, so once a transform has moved, the curve is
			// resampled every frame.
			if (p0.hasChanged || p1.hasChanged || p2.hasChanged || p3.hasChanged) {
				UpdateCurve(p0, p1, p2, p3);
			}
		}
		
		/// <summary>
		/// The arguments shadow the fields of the same names; the fields are passed in anyway.
		/// </summary>
		void UpdateCurve(Transform p0, Transform p1, Transform p2, Transform p3)
		{	
			// In case nothing was assigned before.
			if (bezier == null) {
				BuildCurve();
				return;
			}
			
			// Set the position in the Transform.
			bezier.P0 = p0.position;
			bezier.P1 = p1.position;
			bezier.P2 = p2.position;
			bezier.P3 = p3.position;
			
			// Recalculate the points over the cuvature.
			RebuildPoints();
		}
		
		void BuildCurve()
		{
			bezier = new OrientedPointBezier(p0.position, p1.position, p2.position, p3.position);
			RebuildPoints();
		}
		
		void ClearPoints()
		{
			linePoints.Clear();
		}
		
		void RebuildPoints()
		{
			if (linePoints != null) { ClearPoints(); }
			else { linePoints = new List<Vector3>(); }
			
			// Float accumulation can skip the t = 1 sample.
			for (float t = 0f; t <= 1f; t += TOffset)
			{
				linePoints.Add(bezier.GetPoint(t));
			}
		}
		
		void OnDrawGizmos()
		{	

			if (bezier == null || linePoints == null) return;
			
			Gizmos.color = Color.white;
			Gizmos.DrawLine(bezier.P0, bezier.P1);
			Gizmos.DrawLine(bezier.P2, bezier.P3);
			
			Gizmos.color = Color.yellow;
			Gizmos.DrawSphere(bezier.P0, 0.5f);
			Gizmos.DrawSphere(bezier.P1, 0.5f);
			Gizmos.DrawSphere(bezier.P2, 0.5f);
			Gizmos.DrawSphere(bezier.P3, 0.5f);
			
			Gizmos.color = Color.blue;
			for (int i = 0; i < linePoints.Count; i++)
			{
				Gizmos.DrawSphere(linePoints[i], 0.1f);
			}
			
			// Red shows the normal computed with world up as the reference; green shows the raw
			// tangent, whose drawn length depends on the curve's speed at that point.
			Vector3 normal = Vector3.zero;
			Vector3 tangent = Vector3.zero;
			Vector3 pointPos = Vector3.zero;
			for (float t = 0f; t <= 1f; t += TOffset)
			{
				pointPos = bezier.GetPoint(t);
				
				Gizmos.color = Color.red;
				normal = bezier.GetNormal3D(t, Vector3.up);
				Gizmos.DrawLine(pointPos, pointPos + normal);
				
				Gizmos.color = Color.green;
				tangent = bezier.GetTangent(t);
				Gizmos.DrawLine(pointPos, pointPos + tangent);
			}

		}
	}
}
