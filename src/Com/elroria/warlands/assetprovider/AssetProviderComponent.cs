using System;
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.fileLoading;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.extensionMethods;
using log4net;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.assetprovider
{
    /// <summary>
    /// This is the base for components that fetch one asset by id and apply it through
    /// ProcessLoadedAsset. The order is always PreProcess, then Process, then PostProcess.
    /// </summary>
    public abstract class AAssetProviderComponent<T> : MonoBehaviour, IAssetProvidable<T> where T : UnityEngine.Object
    {
        [SerializeField]
        protected string assetId;

        public bool IsWaitingForAsset { get; protected set; }
        public bool IsSetup { get; private set; }

        [SerializeField]
        protected bool destroyAfterLoad = true;

        public bool DestroyAfterLoad
        {
            get { return destroyAfterLoad; }
            set { destroyAfterLoad = value; }
        }

        [SerializeField]
        protected bool requestLoadOnStart;

        public bool RequestLoadOnStart
        {
            get { return requestLoadOnStart; }
            set { requestLoadOnStart = value; }
        }

        public string AssetId { get { return assetId; } }

        protected T loadedAsset;

        /// <summary>
        /// The delegate is cached so that every request hands the provider the same instance.
        /// </summary>
        RetrieveAssetFromAssetBundleDelegate<T> loadedDelegate;

        protected abstract void ProcessLoadedAsset(T asset);

        protected virtual void Awake()
        {
            loadedDelegate = OnAssetLoaded;
        }

        protected virtual void Start()
        {
            if (requestLoadOnStart)
                RequestAsset();
        }

        public virtual void RequestAsset()
        {
            if (AssetProvider.Instance != null)
            {
                // This covers a RequestAsset call made before Awake, for example right after
                // AddComponent by another script.
                if (loadedDelegate == null)
                    loadedDelegate = OnAssetLoaded;
                // The provider's return value is stored as the waiting flag. Subclasses clear the
                // flag themselves once the asset arrives.
                IsWaitingForAsset = AssetProvider.Instance.GetAsset(assetId, loadedDelegate);
            }
        }

        public void OnAssetLoaded(T asset)
        {
            try
            {
                // The callback can arrive after this component was destroyed. Touching gameObject
                // then may throw instead of returning null, so both cases end the callback here.
                if (gameObject == null)
                    return;
            }
            catch (Exception)
            {
                return;
            }
            //Allow custom pre processing before we assign the asset, useful if you've different strategies for optatining the asset, such as loading from file.
            PreProcessLoadedAsset(asset);

            //Process the asset loaded. This is abstract and must be overwritten in child classes.
            ProcessLoadedAsset(asset);

            //Allow custom post processing after we assigned the asset, useful if you've different strategies for processing the loaded asset.
            PostProcessLoadedAsset(asset);
        }

        protected virtual void PreProcessLoadedAsset(T asset)
        {
            // loadedAsset is assigned before ProcessLoadedAsset runs, which is why subclasses can
            // instantiate loadedAsset rather than the argument.
            loadedAsset = asset;
        }
        protected virtual void PostProcessLoadedAsset(T asset)
        {
            if (destroyAfterLoad)
            {
                // Only this component is removed, not its GameObject. After that, later requests
                // from this component cannot happen.
                Destroy(this);
            }
        }

        #region StandardMethods
        /// <summary>
        /// Sets the asset id and optionally requests the asset right away.
        /// </summary>
        /// <param name="assetId">Asset identifier.</param>
        /// <param name="requestImmediately">If set to <c>true</c> request immediately.</param>
        public void Setup(string assetId, bool requestImmediately = true)
        {
            this.assetId = assetId;
            // IsSetup is set even when the request is deferred.
            IsSetup = true;
            if (requestImmediately)
                RequestAsset();
        }
        #endregion
    }

    /// <summary>
    /// GENERIC SOLUTION for getting assets
    /// Inherits from the class AAssetProviderComponent **/
    public class AssetProviderComponent<T> : AAssetProviderComponent<T> where T : UnityEngine.Object
    {
        public T AssetToReplace { get; set; }

        public void Setup(T assetToReplace, string assetId, bool processImmediately = true)
        {
            AssetToReplace = assetToReplace;
            Setup(assetId, processImmediately);
        }

        protected override void ProcessLoadedAsset(T asset)
        {
            // An asset that was set beforehand is never overwritten. The loaded one is only kept
            // when nothing was set.
            if (AssetToReplace == null)
                AssetToReplace = asset;
        }
    }
}
