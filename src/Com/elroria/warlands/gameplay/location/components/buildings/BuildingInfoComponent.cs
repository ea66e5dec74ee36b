using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.location.components.buildings.utils;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.people.comonents;
using com.elroria.warlands.gameplay.player;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components.buildings
{
	/// <summary>
	/// Root of one building (or fortification tile) in the location view: it knows which
	/// construction it shows (token and catalogue name) and keeps the view state the managers set
	/// on it. The 3D model is loaded by the BuildingAssetProviderComponent beside it, in place of a
	/// placeholder child; each Setup with another asset id swaps the current model for the new one.
	/// </summary>
	[RequireComponent(typeof(BuildingAssetProviderComponent))]
	public class BuildingInfoComponent : MonoBehaviour
	{
		private BuildingAssetProviderComponent assetProvider;
		private BuildingAssetComponent model;
		private ScaffholdingState scaffholdingState;

		public BuildingToken BuildingToken { get; set; }

		/// <summary>
		/// The catalogue name of the building, used to find buildings by their xml name.
		/// </summary>
		public string XmlItemName { get; set; }

		public FactionEnum Faction { get; set; }

		public bool IsBurning { get; set; }

		public bool IsMoveable { get; set; }

		public bool IsSelected { get; set; }

		/// <summary>
		/// Turns the building's effects off, e.g. while scaffolding is shown or for a ghost.
		/// </summary>
		public bool ForceFxOff { get; set; }

		public bool ShowGroundShadow { get; set; }

		public bool ShowUpgradeIndicator { get; set; }

		/// <summary>
		/// For a building being placed: whether its current cells are free.
		/// </summary>
		public bool ValidPosition { get; set; }

		/// <summary>
		/// The loaded model, null until it has arrived.
		/// </summary>
		public BuildingAssetComponent Model
		{
			get { return model; }
		}

		public string AssetId
		{
			get { return Provider.AssetId; }
		}

		/// <summary>
		/// Passed on to the scaffolding of the model, when the model has one.
		/// </summary>
		public ScaffholdingState ScaffholdingState
		{
			get { return scaffholdingState; }
			set
			{
				scaffholdingState = value;
				BuildingScaffholdingComponent scaffholding = GetComponentInChildren<BuildingScaffholdingComponent>();
				if (scaffholding != null)
				{
					scaffholding.ChangeState = value;
				}
			}
		}

		/// <summary>
		/// Where citizens leave and enter the building; null when the model has none.
		/// </summary>
		public PeopleSpawnComponent SpawnComponent
		{
			get { return GetComponentInChildren<PeopleSpawnComponent>(); }
		}

		private BuildingAssetProviderComponent Provider
		{
			get
			{
				if (assetProvider == null)
				{
					assetProvider = GetComponent<BuildingAssetProviderComponent>();
					assetProvider.DestroyAfterLoad = false;
					assetProvider.AssetLoadedEvent += OnModelLoaded;
				}
				return assetProvider;
			}
		}

		/// <summary>
		/// Shows the model of the given asset id. The same id again keeps the model that is there;
		/// without requestImmediately the asset is only noted, to be requested later.
		/// </summary>
		public void Setup(string assetId, bool requestImmediately)
		{
			BuildingAssetProviderComponent provider = Provider;
			if (provider.AssetId == assetId && (model != null || provider.IsWaitingForAsset))
			{
				return;
			}
			if (provider.ObjectToReplace == null)
			{
				GameObject placeholder = new GameObject("Model");
				placeholder.transform.SetParent(transform, false);
				provider.ObjectToReplace = placeholder;
			}
			provider.Setup(assetId, requestImmediately);
		}

		private void OnModelLoaded(BuildingAssetComponent loaded)
		{
			if (loaded == null)
			{
				return;
			}
			model = loaded;
			// The next model replaces this one.
			Provider.ObjectToReplace = loaded.gameObject;
			ScaffholdingState = scaffholdingState;
		}
	}
}
