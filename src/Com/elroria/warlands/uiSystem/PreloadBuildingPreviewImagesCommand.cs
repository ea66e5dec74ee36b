/*
 * Tutorial command that starts loading a building's preview sprite ahead of use. ParseInput turns
 * the payload, a balancing item id, into the building name and then into its preview sprite id.
 * ExecuteAction queues that sprite for loading only when its asset bundle is not yet available.
 */
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.model.assetBundles;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.tutorial.actions;
using com.elroria.warlands.uiSystem.view;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	public class PreloadBuildingPreviewImagesCommand : ATutorialCommand
	{
		string spriteName;

		[Inject]
		public AssetBundleModel AssetBundleModel { get; set; }

		[Inject]
		public BuildingDataProvider BuildingDataProvider { private get; set; }

		[Inject]
		public gameplay.balancing.model.BalancingXmlModel BalancingXmlModel { private get; set; }

		public override void ParseInput(object payload)
		{
			// The payload is unboxed as int, so a payload of any other type throws
			// InvalidCastException.
			var buildingString = BalancingXmlModel.GetItemVO<gameplay.balancing.vos.itemsXml.buildings.BuildingItemXmlNodeVo>((int)payload).Name;
			spriteName = BuildingDataProvider.GetBuildingPreviewSpriteID(buildingString);
		}


		public override void ExecuteAction()
		{
			if(AssetBundleModel.AssetBundleIsAvailable(AssetBundleModel.GetAssetBundleNameWhereAssetIs(spriteName)) == false)
			{
				var queue = new AssetPreloadingQueue<Sprite>();
				queue += spriteName;
				queue.LoadAll(null);
			}
		}
	}
}
