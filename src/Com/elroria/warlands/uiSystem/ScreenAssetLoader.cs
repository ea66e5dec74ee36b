using System;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Gets a screen prefab by its asset id for the layers and screens.
	/// </summary>
	public static class ScreenAssetLoader
	{
		public static void Load(string assetId, Action<GameObject> callback)
		{
			callback(Resources.Load<GameObject>(assetId));
		}
	}
}
