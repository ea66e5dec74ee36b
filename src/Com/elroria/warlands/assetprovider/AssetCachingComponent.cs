using System;
using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.fileLoading.delegates;

namespace com.elroria.warlands.assetprovider
{
    /// <summary>
    /// This component loads and caches Unity objects that extend the Unity Object base class, such as Sprites, Textures or Objects.
    /// </summary>
    public class AssetCachingComponent<T> : MonoBehaviour where T : UnityEngine.Object
    {
        /// <summary>
        /// Contains all the assets that were loaded.
        /// </summary>
        protected Dictionary<string, T> loadedAssets = new Dictionary<string, T>();

        /// <summary>
        /// Overwrite currently cached asset item if there is already an old one when provided a new one
        /// </summary>
        [SerializeField]
        protected bool overwriteOnCollision = true;

        /// <summary>
        /// Setting for whether or not the component should already start requesting the assets to load on start.
        /// </summary>
        [SerializeField]
        protected bool requestOnStart;

        /// <summary>
        /// The Ids to request on start.
        /// </summary>
        [SerializeField]
        protected List<string> idsToRequest;

        /// <summary>
        /// Notification delegate for when the asset was loaded.
        /// </summary>
        public Action<string, T> OnAssetLoaded;

        #region Initialization

        /// <summary>
        /// MonoBehaviour.Awake()
        /// This is anti pattern, Unity should dictate when and how initiaization should take place.
        /// You can subclass this and provide a custom initialization where you need it.
        /// </summary>
        protected virtual void Awake()
        {
            // Awake replaces the field initializer's dictionary, so anything cached before Awake
            // (for example by an editor call) is discarded.
            Initialize();
        }

        /// <summary>
        /// MonoBehaviour.Start()
        /// Checks whether the component should already start requesting any assets, and does so if the requestOnStart setting was set to true.
        /// </summary>
        protected void Start()
        {
            // Start runs after every Awake in the scene, so the request goes out once the cache
            // dictionary exists.
            if(requestOnStart)
                RequestAssets();
        }
        #endregion

        #region StandardMethods
        /// <summary>
        /// Requests the assets with id.
        /// </summary>
        /// <param name="assetIds">Asset ids.</param>
        public void RequestAssets(List<string> assetIds)
        {
            // The new ids are appended to any serialized ones still pending, and the whole list is
            // then drained. A null assetIds throws here.
            idsToRequest.AddRange(assetIds);
            RequestAssets();
        }


        /// <summary>
        /// Requests the assets which IDs were provided on the idsToRequest list.
        /// </summary>
        public void RequestAssets()
        {
            // The loop walks backwards so that removing the current entry does not shift the
            // indices still to be visited.
            for (int i = idsToRequest.Count - 1; i >= 0; i--)
            {
                // Null or empty ids are dropped from the list without any request being made.
                if(!string.IsNullOrEmpty(idsToRequest[i]))
                    RequestAsset(idsToRequest[i]);
                
                // Remove deletes the first equal string, not necessarily index i. With duplicates
                // that is still one copy per pass, so the list ends empty either way.
                idsToRequest.Remove(idsToRequest[i]);
            }
        }

        /// <summary>
        /// Init this instance.
        /// </summary>
        protected void Initialize()
        {
            loadedAssets = new Dictionary<string, T>();
        }

        /// <summary>
        /// Requests a single asset based on the id provided.
        /// </summary>
        /// <returns>The asset if the asset has been loaded before. null if the asset was not loded.</returns>
        /// <param name="assetId">The asset Id.</param>
        public T RequestAsset(string assetId)
        {
            T asset;
            // A null assetId makes TryGetValue throw an ArgumentNullException.
            loadedAssets.TryGetValue(assetId, out asset);
            // This uses Unity's overloaded null check, so a cached asset that has since been
            // destroyed counts as missing and is requested again.
            if (asset != null) //we found an asset!
            {
                return asset;
            }
            //we have not yet found an asset.

            if (AssetProvider.Instance != null)
            {
                //Request a new asset.
                RetrieveAssetFromAssetBundleDelegate<T> loadAssetDelegate = (T loadedAsset) =>
                {
                    CacheAsset(assetId, loadedAsset);
                };
                // The result arrives later through CacheAsset. A second request for the same id
                // before then sends another provider call.
                AssetProvider.Instance.GetAsset(assetId, loadAssetDelegate);
            }

            // The method returns null both when a load is now pending and when no provider exists,
            // so callers cannot tell the two apart from the return value.
            return null;
        }

        #endregion

        /// <summary>
        /// Caches the asset and calls an event.
        /// </summary>
        /// <param name="assetId">Asset identifier.</param>
        /// <param name="asset">Asset.</param>
        protected virtual void CacheAsset(string assetId, T asset)
        {
            var loadedAsset = asset;
            T oldAsset;
            loadedAssets.TryGetValue(assetId, out oldAsset);
            // With overwriteOnCollision off, the listeners receive the previously cached asset
            // rather than the one just delivered.
            if (oldAsset != null)
            {
                if (overwriteOnCollision)
                    loadedAssets[assetId] = asset;
                else
                    loadedAsset = oldAsset;
            }
            else
            {
                // This is only reached when the old entry is missing or destroyed. A destroyed
                // entry still holds its key, so the indexer replaces it.
                loadedAssets[assetId] = asset;
            }

            // Listeners fire on every delivery, including a repeat delivery for an id that was
            // already cached.
            if (OnAssetLoaded != null)
                OnAssetLoaded(assetId, loadedAsset);
        }
    }    
}
