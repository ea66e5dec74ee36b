/*
 * Editor-only aid: while the object is selected, it draws a white line from the spawn point to the
 * swarm point, both offset from the object's position, with translucent blue and cyan spheres.
 */
using UnityEngine;

namespace com.elroria.warlands.gameplay.people.comonents
{
	public class PeopleSpawnComponent : MonoBehaviour
	{
		private const float GizmoRadius = 8f;
		private const float GizmoAlpha = 0.7f;
		/// <summary>
		/// Serialized, but hidden from the default inspector.
		/// </summary>
		[HideInInspector]
		public Vector3 SpawnPoint;
		[HideInInspector]
		public Vector3 SwarmPoint;

		private void OnDrawGizmosSelected()
		{
			Vector3 center = transform.position;
			Vector3 spawn = center + SpawnPoint;
			Vector3 swarm = center + SwarmPoint;
			Gizmos.color = Color.white;
			Gizmos.DrawLine(spawn, swarm);
			Color color = Color.blue;
			color.a = GizmoAlpha;
			Gizmos.color = color;
			Gizmos.DrawSphere(spawn, GizmoRadius);
			color = Color.cyan;
			color.a = GizmoAlpha;
			Gizmos.color = color;
			Gizmos.DrawSphere(swarm, GizmoRadius);
		}
	}
}
