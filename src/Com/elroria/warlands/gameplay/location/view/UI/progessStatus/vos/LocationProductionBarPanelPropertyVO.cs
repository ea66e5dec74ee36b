using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.uiSystem;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.UI.progessStatus.vos
{
	/// <summary>
	/// Opens the production bar above the construction of the token, at the world position given.
	/// </summary>
	public class LocationProductionBarPanelPropertyVO : IScreenPropertiesVO
	{
		public BuildingToken BuildingToken { get; set; }

		public Vector3 TargetPosition { get; set; }
	}
}
