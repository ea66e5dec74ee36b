using System;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.worldmap;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.kingdom
{
	/// <summary>
	/// Puts the background asset of the active area's kingdom (LocationViewConfiguration's kingdom
	/// configs) into the location and tells the other view controllers through AssetChanged; the
	/// asset's tutorial spots are registered while it is shown.
	/// </summary>
	public class LocationKingdomAssetViewController : AViewController
	{
		private LocationKingdomAssetComponent assetComponent;

		public event Action<LocationKingdomAssetComponent> AssetChanged;

		protected override void OnSignalsRegister()
		{
			LocationKingdomDataVO kingdomData = Array.Find(GameConfigurations.Instance.LocationViewConfiguration.KingdomConfigs,
				config => config.KingdomType == GameEntityModel.ActiveArea.KingdomType);
			if (kingdomData != null && AssetProvider.Instance != null)
			{
				AssetProvider.Instance.GetAsset<GameObject>(kingdomData.BackgroundAsset, OnAssetLoaded);
			}
		}

		protected override void OnSignalsRemove()
		{
			RemoveAsset();
		}

		protected override void OnDelegatesRegister()
		{
		}

		protected override void OnDelegatesRemove()
		{
		}

		private void OnAssetLoaded(GameObject asset)
		{
			// The controller may be gone before the asset arrives.
			if (this == null || asset == null)
			{
				return;
			}
			RemoveAsset();
			GameObject instance = Instantiate(asset, transform);
			assetComponent = instance.GetComponent<LocationKingdomAssetComponent>();
			if (assetComponent == null)
			{
				return;
			}
			assetComponent.RegisterTutorial();
			if (AssetChanged != null)
			{
				AssetChanged(assetComponent);
			}
		}

		private void RemoveAsset()
		{
			if (assetComponent != null)
			{
				assetComponent.UnregisterTutorial();
				Destroy(assetComponent.gameObject);
				assetComponent = null;
			}
		}
	}
}
