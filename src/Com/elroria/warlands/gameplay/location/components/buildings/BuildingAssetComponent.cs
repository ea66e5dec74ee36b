using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components.buildings
{
	/// <summary>
	/// Marks the root of a loaded building prefab; BuildingAssetProviderComponent hands it on in
	/// its AssetLoadedEvent.
	/// </summary>
	public class BuildingAssetComponent : MonoBehaviour
	{
	}
}
