using System.Collections.Generic;
using com.elroria.warlands.assetprovider.vo;
using com.elroria.warlands.fileLoading.delegates;
using UnityEngine;

namespace com.elroria.warlands.assetprovider
{
    /// <summary>
    /// Collects asset ids, then loads them all through AssetProvider and reports once every asset
    /// has arrived.
    /// </summary>
    public class AssetLoadingQueue<T> where T : Object
    {
        public delegate void AllQueuedAssetsLoaded(AssetLoadingQueue<T> queue);

        private readonly Dictionary<string, AssetLoadingQueueItemVo<T>> assets;

        private AllQueuedAssetsLoaded allLoadedCallback;

        /// <summary>
        /// A null id array gives an empty queue instead of an error.
        /// </summary>
        public AssetLoadingQueue(params string[] assetIDsToRequest)
        {
            assets = new Dictionary<string, AssetLoadingQueueItemVo<T>>();
            LoadingStarted = false;
            if (assetIDsToRequest != null)
            {
                for (int i = 0; i < assetIDsToRequest.Length; ++i)
                {
                    Enqueue(assetIDsToRequest[i]);
                }
            }
        }

        public bool LoadingStarted { get; private set; }

        /// <summary>
        /// Once LoadAll has run, new ids are ignored silently, and an id that is already queued
        /// keeps its first callback.
        /// </summary>
        public void Enqueue(string assetId, RetrieveAssetFromAssetBundleDelegate<T> callback = null)
        {
            if (LoadingStarted)
            {
                return;
            }

            if (assets.ContainsKey(assetId))
            {
                // This can happen in the following scenario:
                // * A loads 100 creatures
                // * Loading A is processing creature 88 out of 100
                // * Another system B requests to load 80 also creatures.
                // * Since A's loading was not complete, B's 80 creatures loading queue will still add to A's queue.
                // * A later finishes processing creature 100 out of 100 and calls the allLoadedCallback
                // * Meanwhile, B is still loading its 20 extra creatures, the AssetLoadingQueue is still queuing up
                // * B re-calls the Enqueue(...) stuff for the extra units, say "Undead"
                // Because of this, don't duplicate stuff like "Undead" in A's queue
                return;
            }

            assets.Add(assetId, new AssetLoadingQueueItemVo<T>(assetId, callback));
        }

        public void LoadAll(AssetLoadingQueue<T>.AllQueuedAssetsLoaded callback = null)
        {
            if (LoadingStarted)
            {
                return;
            }
            // Set before the requests, so a second LoadAll and late Enqueue calls do nothing.
            LoadingStarted = true;
            allLoadedCallback = callback;

            foreach (AssetLoadingQueueItemVo<T> queueItemVo in assets.Values)
            {
                // A local copy so each callback writes into its own item.
                AssetLoadingQueueItemVo<T> queueItemVo1 = queueItemVo;

                AssetProvider.Instance.GetAsset<T>(queueItemVo.AssetId, loadedAsset =>
                    {
                        queueItemVo1.Asset = loadedAsset;
                        queueItemVo1.Loaded = true;
                        if (queueItemVo1.Callback != null)
                        {
                            queueItemVo1.Callback(loadedAsset);
                        }

                        CheckIfAllAssetsAreLoaded();
                    });
            }
            // Also covers an empty queue or assets that all arrived synchronously; with
            // synchronous loads the callback can fire more than once.
            CheckIfAllAssetsAreLoaded();
        }

        public T this[string assetId]
        {
            get
            {
                AssetLoadingQueueItemVo<T> result;
                if (assets.TryGetValue(assetId, out result))
                {
                    return result.Asset;
                }
                // Unknown ids and assets still loading both give null.
                return null;
            }
        }

        private void CheckIfAllAssetsAreLoaded()
        {
            bool bAll = true;
            foreach (AssetLoadingQueueItemVo<T> queueItemVo in assets.Values)
            {
                // An asset that arrived as null (missing) counts as loaded, as the provider has
                // answered; its entry then gives null.
                if (queueItemVo == null || !queueItemVo.Loaded)
                {
                    bAll = false;
                    break;
                }
            }

            if (bAll && allLoadedCallback != null)
            {
                allLoadedCallback(this);
            }
        }

        public static AssetLoadingQueue<T> operator +(AssetLoadingQueue<T> queue, string assetId)
        {
            queue.Enqueue(assetId);
            return queue;
        }
    }
}
