/*
 * Resolves an asset ID to the concrete asset to load, picking a seasonal or variation variant when
 * one exists in the asset bundles and the configuration allows it. Initialize must run first: it
 * sets the static Instance, stores the bundle model and configuration, and builds the
 * configuration's lookup tables. GetAsset tries the variants in a fixed order and falls back to
 * the plain ID, first from bundles, then from resources. Every path returns true, and the asset
 * itself always arrives through the callback.
 */
using System;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.fileLoading.model.assetBundles;
using UnityEngine;

namespace com.elroria.warlands.assetprovider
{
    public class AssetProvider
    {
        private AssetVariationConfiguration config;

        public AssetBundleModel BundleModel { get; private set; }

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Null until Initialize runs; the loading queues reach the provider only through this
        /// property.
        /// </summary>
        public static AssetProvider Instance { get; private set; }

        public void Initialize(AssetVariationConfiguration configuration, AssetBundleModel assetBundleModel)
        {
            BundleModel = assetBundleModel;
            config = configuration;
            IsInitialized = true;
            Instance = this;
            config.RefreshDictionary();
        }

        public bool GetAsset<T>(string assetId, RetrieveAssetFromAssetBundleDelegate<T> callback) where T : UnityEngine.Object
        {
            bool result = LoadVariation(assetId, callback);
            return result;
        }

        private bool LoadVariation<T>(string assetId, RetrieveAssetFromAssetBundleDelegate<T> callback) where T : UnityEngine.Object
        {
            string result = assetId;

            if (config != null)
            {
                if (config.ConfigsContainEntry(assetId))
                {
                    AssetVariationDefinition definition = config.GetVariationDefinition(assetId);

                    // The mixed variant is used only when a season event is active and the
                    // definition is Mixed. For example, with AssetId "orc", Variation "red" and
                    // SeasonEventId "winter", the mixed ID is "orc_red_season_winter".
                    if (config.SeasonEventActive && definition.Priority == VariationPriorityType.Mixed && AttemptMixedVariation(definition, out result))
                    {
                        BundleModel.GetAssetFromAssetBundle(result, callback);
                        return true;
                    }

                    // For Normal and Mixed definitions, the normal variant ("orc_red" in the
                    // example above) comes before the event variant; a Prioritary definition skips
                    // this step so that the event variant is tried first.
                    if (AttemptNormalVariation(definition, out result) && definition.Priority != VariationPriorityType.Prioritary)
                    {
                        BundleModel.GetAssetFromAssetBundle(result, callback);
                        return true;
                    }

                    // The event variant uses the bare asset ID plus the season suffix
                    // ("orc_season_winter"), ignoring the definition's Variation.
                    if (AttemptEventVariation(assetId, out result))
                    {
                        BundleModel.GetAssetFromAssetBundle(result, callback);
                        return true;
                    }

                    // Reached for Prioritary definitions when no event variant exists in the
                    // bundles, so they still fall back to their normal variant.
                    if (AttemptNormalVariation(definition, out result))
                    {
                        BundleModel.GetAssetFromAssetBundle(result, callback);
                        return true;
                    }
                }
                else if (config.SeasonEventActive && AttemptEventVariation(assetId, out result))
                {
                    BundleModel.GetAssetFromAssetBundle(result, callback);
                    return true;
                }
            }

            // Reached when there is no configuration, no definition and no usable event variant,
            // or no variant present in the bundles.
            return LoadDefault(assetId, callback);
        }

        private bool LoadDefault<T>(string assetId, RetrieveAssetFromAssetBundleDelegate<T> callback) where T : UnityEngine.Object
        {
            if (BundleModel.IsAssetPresentInBundles(assetId))
            {
                BundleModel.GetAssetFromAssetBundle(assetId, callback);
                return true;
            }
            // Without the engine's build there are no asset bundles: an asset that no bundle
            // holds loads from the resources, as the screens do (ScreenAssetLoader); as a bundle's
            // asset, it comes in a later frame.
            ResourceRequest request = Resources.LoadAsync<T>(assetId);
            // If the resources hold nothing under this ID, request.asset is null and the callback
            // receives null.
            request.completed += operation => callback((T)request.asset);
            return true;
        }

        private bool AttemptMixedVariation(AssetVariationDefinition definition, out string id)
        {
            id = GetAssetVariationId(definition, VariationType.Mixed);
            return BundleModel.IsAssetPresentInBundles(id);
        }

        private bool AttemptNormalVariation(AssetVariationDefinition definition, out string id)
        {
            id = GetAssetVariationId(definition, VariationType.Normal);
            return BundleModel.IsAssetPresentInBundles(id);
        }

        private bool AttemptEventVariation(string assetId, out string id)
        {
            id = GetEventVariationId(assetId, config);
            return BundleModel.IsAssetPresentInBundles(id);
        }

        public string GetAssetVariationId(AssetVariationDefinition definition, VariationType variation)
        {
            return GetAssetVariationId(definition, variation, config);
        }

        /// <summary>
        /// Variation is added with an underscore only when it is non-empty, so an empty Variation
        /// gives "orc" for Normal and "orc_season_winter" for Mixed.
        /// </summary>
        public static string GetAssetVariationId(AssetVariationDefinition definition, VariationType variation, AssetVariationConfiguration configuration)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(definition.Variation))
            {
                result = "_" + definition.Variation;
            }

            switch (variation)
            {
                case VariationType.Normal:
                    return definition.AssetId + result;
                case VariationType.Event:
                    return GetEventVariationId(definition.AssetId, configuration);
                case VariationType.Mixed:
                    return definition.AssetId + result + "_season_" + configuration.SeasonEventId;
                default:
                    return definition.AssetId;
            }
        }

        private static string GetEventVariationId(string assetId, AssetVariationConfiguration configuration)
        {
            return assetId + "_season_" + configuration.SeasonEventId;
        }

        public bool AssetAlreadyInLoaded(string assetId)
        {
            // The asset's bundle is looked up first, then checked for availability, so this
            // answers for the whole bundle and not for the single asset.
            return BundleModel.AssetBundleIsAvailable(BundleModel.GetAssetBundleNameWhereAssetIs(assetId));
        }
    }
}
