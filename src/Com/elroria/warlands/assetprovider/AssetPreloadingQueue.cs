/*
 * An asset loading queue whose + operator skips assets that are already loaded, so only missing
 * ones are queued.
 */
using UnityEngine;

namespace com.elroria.warlands.assetprovider
{
    public class AssetPreloadingQueue<T> : AssetLoadingQueue<T> where T : Object
    {
        public AssetPreloadingQueue() : base()
        {
        }

        public static AssetPreloadingQueue<T> operator +(AssetPreloadingQueue<T> queue, string assetId)
        {
            // An asset counts as loaded when the bundle that holds it is already available; such
            // IDs are not added to the queue.
            if (AssetProvider.Instance.AssetAlreadyInLoaded(assetId))
            {
                return queue;
            }
            queue.Enqueue(assetId);
            return queue;
        }
    }
}
