/*
 * Rebuilds an ExtrudeShape from the local positions of a list of inspector-assigned transforms
 * whenever one reports hasChanged. It also draws the shape's points and connecting lines as
 * gizmos.
 */
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	public class ExtrudeShapeTestComponent : MonoBehaviour 
	{
		[SerializeField]
		Transform[] shapePoints;
		
		public ExtrudeShape Shape { get; private set; }
		
		void Update()
		{
			for (int i = 0; i < shapePoints.Length; i++)
			{
				if (shapePoints[i].hasChanged)
				{
					GenerateShape();
				}
			}
		}
		
		void GenerateShape()
		{
			Vector2[] points = new Vector2[shapePoints.Length];
			Vector2[] normals = new Vector2[shapePoints.Length];
			int[] lineIndices = new int[shapePoints.Length];
			float[] sideSeparationProportions = new float[shapePoints.Length];
			// Spreads the side proportions evenly from zero; with 4 transforms this gives 0, 0.25,
			// 0.5 and 0.75, so the last point never reaches 1.
			float proportionIndice = 1f / shapePoints.Length;
			
			for (int i = 0; i < shapePoints.Length; i++)
			{
				points[i] = shapePoints[i].localPosition;
				// Vector3.up becomes the 2D normal (0, 1).
				normals[i] = Vector3.up;
				lineIndices[i] = i;
				sideSeparationProportions[i] = proportionIndice * i;
			}
			
			Shape = new ExtrudeShape(points, normals, lineIndices, sideSeparationProportions);
		}
		
		void OnDrawGizmos()
		{
			if (Shape.ExtrudePoints == null) return;
			
			for (int i = 0; i < Shape.ExtrudePoints.Length; i++)
			{
				Gizmos.DrawSphere(Shape.ExtrudePoints[i].Point, .2f);
			}
			
			Gizmos.color = Color.red;
			// Lines are joined pairwise in order, so n indices give n-1 segments and the outline
			// is not closed.
			for (int i = 0; i < Shape.Lines.Length - 1; i++)
			{
				Gizmos.DrawLine(Shape.ExtrudePoints[Shape.Lines[i]].Point, Shape.ExtrudePoints[Shape.Lines[i + 1]].Point);
			}
		}
	}
}
