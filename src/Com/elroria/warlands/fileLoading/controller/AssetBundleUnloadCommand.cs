using com.elroria.warlands.fileLoading.model.assetBundles;
using strange.extensions.command.impl;

namespace com.elroria.warlands.fileLoading.controller
{
	/// <summary>
	/// Unloads the named bundle, destroying its loaded assets when the flag says so.
	/// </summary>
	public class AssetBundleUnloadCommand : Command
	{
		[Inject]
		public string BundleName { private get; set; }

		[Inject]
		public bool DestroyLoadedAssets { private get; set; }

		[Inject]
		public AssetBundleModel AssetBundleModel { private get; set; }

		public override void Execute()
		{
			AssetBundleModel.UnloadAssetBundle(BundleName, DestroyLoadedAssets);
		}
	}
}
