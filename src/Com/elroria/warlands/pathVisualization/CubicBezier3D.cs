/*
 * Evaluates a cubic Bézier curve given by four control points: position, unit tangent, a 2D or
 * up-based 3D normal, and a rotation facing along the tangent. Instance methods pass the stored
 * array to their static twins, which accept any array of at least four points.
 * CalculateSegmentLengthTable samples GetPoint at even t steps into a cumulative length table.
 */
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	public class CubicBezier3D
	{
		protected Vector3[] points;

		public CubicBezier3D(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
		{
			this.points = new Vector3[]{ p0, p1, p2, p3 };
		}

		public CubicBezier3D(Vector3[] controlPoints)
		{
			// Keeps the caller's array itself, so later edits through P0 to P3 show in that array
			// and the reverse.
			this.points = controlPoints;
		}

		public virtual Vector3 P0
		{
			get { return this.points[ 0 ]; }
			set { this.points[ 0 ] = value; }
		}

		public virtual Vector3 P1
		{
			get { return this.points[ 1 ]; }
			set { this.points[ 1 ] = value; }
		}

		public virtual Vector3 P2
		{
			get { return this.points[ 2 ]; }
			set { this.points[ 2 ] = value; }
		}

		public virtual Vector3 P3
		{
			get { return this.points[ 3 ]; }
			set { this.points[ 3 ] = value; }
		}

		public Vector3 GetPoint(float t)
		{
			return GetPoint(this.points, t);
		}

		public Vector3 GetTangent(float t)
		{
			return GetTangent(this.points, t);
		}

		public Vector3 GetNormal2D(float t)
		{
			return GetNormal2D(this.points, t);
		}

		public Vector3 GetNormal3D(float t, Vector3 up)
		{
			return GetNormal3D(this.points, t, up);
		}

		public Quaternion GetOrientation2D(float t)
		{
			return GetOrientation2D(this.points, t);
		}

		public Quaternion GetOrientation3D(float t, Vector3 up)
		{
			return GetOrientation3D(this.points, t, up);
		}

		/// <summary>
		/// Bernstein form: t=0 gives pts[0] and t=1 gives pts[3]; t=0.5 weights the four points
		/// 1/8, 3/8, 3/8, 1/8.
		/// </summary>
		public static Vector3 GetPoint(Vector3[] pts, float t)
		{
			float dif = 1.0f - t, difSq = dif * dif, tSq = t * t;
			return dif * difSq * pts[ 0 ]
				+ 3f * difSq * t * pts[ 1 ]
				+ 3f * dif * tSq * pts[ 2 ]
				+ t * tSq * pts[ 3 ];
		}

		/// <summary>
		/// Uses the derivative divided by 3, a factor that normalization cancels; at t=0 the
		/// direction is pts[1]-pts[0].
		/// </summary>
		public static Vector3 GetTangent(Vector3[] pts, float t)
		{
			float dif = 1 - t, difSq = dif * dif, tSq = t * t;
			return (-difSq * pts[ 0 ]
				  + (3f * difSq - 2f * dif) * pts[ 1 ]
				  + (-3f * tSq + 2f * t) * pts[ 2 ]
				  + tSq * pts[ 3 ]).normalized;
		}

		public static Vector3 GetNormal2D(Vector3[] pts, float t)
		{
			Vector3 tng = GetTangent(pts, t);
			// Rotates the tangent 90 degrees counterclockwise in the XY plane and drops z; tangent
			// (1,0,0) gives (0,1,0).
			return new Vector3(-tng.y, tng.x, 0.0f);
		}

		public static Vector3 GetNormal3D(Vector3[] pts, float t, Vector3 up)
		{
			Vector3 tng = GetTangent(pts, t);
			Vector3 binormal = Vector3.Cross(up, tng).normalized;
			// Binormal and tangent are perpendicular unit vectors, so the result has unit length;
			// it is zero when up is parallel to the tangent.
			return Vector3.Cross(tng, binormal);
		}

		public static Quaternion GetOrientation2D(Vector3[] pts, float t)
		{
			Vector3 tng = GetTangent(pts, t);
			Vector3 nrm = GetNormal2D(pts, t);
			return Quaternion.LookRotation(tng, nrm);
		}

		public static Quaternion GetOrientation3D(Vector3[] pts, float t, Vector3 up)
		{
			Vector3 tng = GetTangent(pts, t);
			Vector3 nrm = GetNormal3D(pts, t, up);
			return Quaternion.LookRotation(tng, nrm);
		}

		/// <summary>
		/// Entry i holds the chord-summed length up to t = i/(n-1); for n=3 the samples are t=0,
		/// 0.5 and 1, and the last entry approximates the whole curve length.
		/// </summary>
		public static void CalculateSegmentLengthTable(float[] lengthTableArray, CubicBezier3D bezier)
		{
			lengthTableArray[0] = 0.0f;
			float pathLength = 0.0f;
			Vector3 lastPosition = bezier.P0;
			for (int i = 1; i < lengthTableArray.Length; i++)
			{
				float t = (float)i / (lengthTableArray.Length - 1);
				Vector3 point = bezier.GetPoint(t);

				float segmentLength = (lastPosition - point).magnitude;
				pathLength += segmentLength;

				lengthTableArray[i] = pathLength;
				lastPosition = point;
			}
		}
	}
}
