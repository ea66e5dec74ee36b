/*
 * Tutorial command that takes a screen asset name as its payload and queues that GameObject for
 * loading when the asset bundle holding it is not yet available.
 */
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.model.assetBundles;
using com.elroria.warlands.tutorial.actions;
using strange.extensions.command.impl;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	public class PreloadUICommand : ATutorialCommand
	{
		string screenName;

		[Inject]
		public AssetBundleModel AssetBundleModel { get; set; }

		public override void ParseInput(object payload)
		{
			// A payload that is not a string leaves screenName null.
			screenName = payload as string;
		}


		public override void ExecuteAction()
		{
			if(AssetBundleModel.AssetBundleIsAvailable(AssetBundleModel.GetAssetBundleNameWhereAssetIs(screenName)) == false)
			{
				var queue = new AssetPreloadingQueue<GameObject>();
				queue += screenName;
				queue.LoadAll(null);
			}
		}
	}
}
