/*
 * Treats a position and a rotation as a local frame on a path, converting points and directions
 * between that frame and world space.
 */
using UnityEngine;

namespace com.elroria.warlands.pathVisualization
{
	public struct OrientedPoint
	{
		public Vector3 Position;
		public Quaternion Rotation;
		public float NormalizedDistanceFromStart;

		public OrientedPoint(Vector3 position, Quaternion rotation, float normalizedDistanceFromStart)
		{
			Position = position;
			Rotation = rotation;
			NormalizedDistanceFromStart = normalizedDistanceFromStart;
		}

		public Vector3 LocalToWorld(Vector3 point)
		{
			return Position + Rotation * point;
		}

		public Vector3 WorldToLocal(Vector3 point)
		{
			// Reverses LocalToWorld by subtracting the position first and then undoing the
			// rotation.
			return Quaternion.Inverse(Rotation) * (point - Position);
		}

		public Vector3 LocalToWorldDirection(Vector3 direction)
		{
			return Rotation * direction;
		}
	}
}
