using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.vos
{
	/// <summary>
	/// Opens the ring menu of the selected construction at the world position given.
	/// </summary>
	public class BuildingSelectionUIPropertyVO : IScreenPropertiesVO
	{
		public BuildingToken BuildingToken { get; set; }

		public Vector3 TargetWorldPosition { get; set; }
	}
}
