/*
 * Holds a 2D cross-section to extrude: parallel arrays of vertices, normals and U coordinates,
 * plus a Lines array kept as given. The constructor zips the first three into ExtrudePoints, so
 * normals and uCoordinatesFromUVs need at least verts.Length entries.
 */
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	public struct ExtrudeShape
	{
		public ExtrudeShapePoint[] ExtrudePoints;
		public Vector2[] Verts;
		public Vector2[] Normals;
		public float[] UCoordinatesFromUVs;
		public int[] Lines;

		public ExtrudeShape(Vector2[] verts, Vector2[] normals, int[] lines, float[] uCoordinatesFromUVs)
		{
			Verts = verts;
			Normals = normals;
			UCoordinatesFromUVs = uCoordinatesFromUVs;
			Lines = lines;

			ExtrudePoints = new ExtrudeShapePoint[verts.Length];
			for (int i = 0; i < verts.Length; i++)
			{
				ExtrudePoints[i] = new ExtrudeShapePoint(verts[i], normals[i], uCoordinatesFromUVs[i]);
			}
		}
	}
}
