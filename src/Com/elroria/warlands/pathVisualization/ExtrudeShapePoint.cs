/*
 * Groups one cross-section vertex with its 2D normal and U texture coordinate.
 */
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	public struct ExtrudeShapePoint
	{
		public Vector2 Point;
		public Vector2 Normal;
		public float UCoordinate;

		public ExtrudeShapePoint(Vector2 point, Vector2 normal, float uCoordinate)
		{
			Point = point;
			Normal = normal;
			UCoordinate = uCoordinate;
		}
	}
}
