using System;
using com.elroria.warlands.assetprovider;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Gets a screen prefab by asset id from the asset provider; before the provider is set up,
	/// or when no bundle holds the id, from the built-in resources.
	/// </summary>
	public static class ScreenAssetLoader
	{
		public static void Load(string assetId, Action<GameObject> callback)
		{
			if (AssetProvider.Instance != null && AssetProvider.Instance.GetAsset<GameObject>(assetId, asset => callback(asset)))
				return;
			callback(Resources.Load<GameObject>(assetId));
		}
	}
}
