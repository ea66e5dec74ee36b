using System;
using com.elroria.warlands.fileLoading.delegates;

namespace com.elroria.warlands.assetprovider.vo
{
    /// <summary>
    /// assetprovider.VO.AssetLoadingQueueItemVo
    /// 
    /// A vo to hold information for the asset provider queue.
    /// 
    /// </summary>
    public class AssetLoadingQueueItemVo<T> where T : UnityEngine.Object
    {
        /// <summary>
        /// This is a queue entry pairing an asset id with the callback that should receive it.
        /// Asset stays null until loading succeeds.
        /// </summary>
        public AssetLoadingQueueItemVo(string asseteId, RetrieveAssetFromAssetBundleDelegate<T> callback)
        {
            AssetId = asseteId;
            Callback = callback;
        }

        /// <summary>
        /// Gets or sets the asset identifier.
        /// </summary>
        /// <value>The asset identifier.</value>
        public string AssetId { get; private set; }

        /// <summary>
        /// Gets the callback.
        /// </summary>
        /// <value>The callback.</value>
        public RetrieveAssetFromAssetBundleDelegate<T> Callback { get; private set; }

        /// <summary>
        /// Gets or sets the asset. This field is set after the loading process was successful.
        /// </summary>
        /// <value>The asset.</value>
        public T Asset { get; set; }

        /// <summary>
        /// Set once the provider has answered, also when the asset is missing (null).
        /// </summary>
        public bool Loaded { get; set; }
    }
}
