/*
 * Tags an obstacle object with its sector coordinate, which is set in the inspector and read-only
 * in code.
 */
using UnityEngine;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.components.expansion
{
	public class ExpansionObstacleComponent : MonoBehaviour
	{
		[SerializeField]
		private IntVector2 sectorCoordiante;

		public IntVector2 SectorCoordinate
		{
			get
			{
				return sectorCoordiante;
			}
		}
	}
}
