using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.UI.placment
{
	/// <summary>
	/// Opens the placement panel on the building being placed; IsValidPosition tells whether it
	/// may be placed where it stands.
	/// </summary>
	public class BuildingPlacementUIPropertyVO : IScreenPropertiesVO
	{
		public GameObject BuildingGameObject { get; set; }

		public bool IsValidPosition { get; set; }
	}
}
