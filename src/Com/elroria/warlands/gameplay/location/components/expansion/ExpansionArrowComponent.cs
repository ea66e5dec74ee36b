/*
 * Marks an arrow object that has a box collider with a sector position and the direction an
 * expansion from that sector takes.
 */
using UnityEngine;
using com.elroria.warlands.utils.helpers;
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.location.components.expansion 
{
	[RequireComponent(typeof(BoxCollider))]
	public class ExpansionArrowComponent : MonoBehaviour 
	{
		public IntVector2 SectorPosition 
		{
			get;
			set;
		}

		public ExpansionDirection ExpansionDirection 
		{
			get;
			set;
		}
	}
}
