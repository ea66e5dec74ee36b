/*
 * Loads, caches and unloads Unity asset bundles, and serves single assets out of them. A bundle
 * load is sent once through FileRequestSignal. Callers that ask again while it is pending are
 * queued. When the response arrives, the bundle is stored, its direct dependencies from the
 * platform manifest are loaded, and then every queued caller is notified. Quality-variant bundle
 * names are resolved against the device's texture size index and the manifest.
 * AcquirePlatformManifest therefore has to succeed before dependency and variant checks give
 * useful results.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.externalLogging.model.logVO;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.fileLoading.enums;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.fileLoading.vo;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.assetprovider;
using UnityEngine;

namespace com.elroria.warlands.fileLoading.model.assetBundles
{
	public class AssetBundleModel
	{
		public AssetBundleModel()
		{
			assetBundles = new Dictionary<string, AssetBundle>();
			assetToAssetBundles = new Dictionary<string, List<string>>();
			assetBundleLoadCallbacks = new Dictionary<string, List<Action<FileResponseVO>>>();
		}

		[Inject]
		public FileRequestSignal FileRequestSignal { get; set; }

		[Inject]
		public IDeviceInfoModel DeviceInfoModel { get; set; }

		public void InitializeAssetProvider(AssetVariationConfiguration configuration)
		{
			// The provider is not kept by this model. Only the configuration and a reference to
			// this model are handed to it.
			var assetProvider = new AssetProvider();
			assetProvider.Initialize(configuration, this);
		}

		public void LoadAssetBundle(string bundle, Action<FileResponseVO> callback = null)
		{
			// A key in assetBundleLoadCallbacks means a fetch for this name is already in flight.
			// Later callers join its waiter list instead of sending a second request.
			if (assetBundleLoadCallbacks.ContainsKey(bundle))
			{
				if (callback != null)
					assetBundleLoadCallbacks[bundle].Add(callback);
				return;
			}
			// A repeated request without a callback, made while the first fetch is pending, is
			// already covered by that fetch.
			assetBundleLoadCallbacks.Add(bundle, new List<Action<FileResponseVO>>());

			// Bundle requests use high priority with caching switched off, and are tagged with the
			// AssetBundles file ID.
			var fileRequestVO = new FileRequestVO(bundle, false, FileDownloadPriority.High) {FileID = ExternalFileID.AssetBundles};

			// The first caller's callback is captured in this closure and is not put into the
			// waiter list. That list only holds callers that arrived while this fetch was pending.
			FileRequestSignal.Dispatch(fileRequestVO, (responseVO) => AssetBundleFirstTimeLoaded(bundle, callback, responseVO));
		}

		public void UnloadAssetBundle(string bundleName, bool destroyLoadedAssets, bool unloadDependecies = false)
		{
			// The name is resolved to its loaded quality variant first, so asking to unload
			// "name.x" removes whichever variant of "name" was actually loaded.
			bundleName = CheckBundleQualityVariance(bundleName);
			AssetBundle assetBundle;
			// Unloading a bundle that is not loaded does nothing.
			if (assetBundles.TryGetValue(bundleName, out assetBundle))
			{
				assetBundles[bundleName].Unload(destroyLoadedAssets);
				assetBundles.Remove(bundleName);
				if (unloadDependecies)
				{
					// Dependencies come from the platform manifest, so this needs the manifest to
					// be loaded. Each dependency is resolved to its quality variant and skipped if
					// it is not currently loaded.
					foreach (var dependedAssetBundle in platformManifest.GetAllDependencies(bundleName))
					{
						// Dependency names from the manifest are resolved to a quality variant the
						// same way, so the variant that was loaded is the one that gets removed.
						var dependency = CheckBundleQualityVariance(dependedAssetBundle);
						AssetBundle dependedBundle;
						if (assetBundles.TryGetValue(dependency, out dependedBundle))
						{
							dependedBundle.Unload(destroyLoadedAssets);
							assetBundles.Remove(dependency);
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles the fetch result. A fresh bundle is stored. A null bundle for a name already
		/// held is answered with the stored copy, and a null bundle for an unknown name is passed
		/// on to the requestor and all waiters.
		/// </summary>
		private void AssetBundleFirstTimeLoaded(string bundle, Action<FileResponseVO> callback, FileResponseVO responseVO)
		{
			if (callback == null)
				callback = (vo) => { };
			var assetBundle = responseVO.AssetBundle;

			if (assetBundle != null)
			{
				if (!assetBundles.ContainsKey(bundle))
				{
					assetBundles.Add(bundle, assetBundle);
				}
				else
				{
					var extLog = new AssetBundleExtLogVO("8001", "AssetBundleFirstTimeLoaded is called for an asset bundle which seems to be already loaded: " + bundle);
					GGLog.LogError(extLog, LogMessageType.FileLoading);
				}

				// A missing callback was replaced by an empty one above, so queued waiters are
				// always notified.
				if (callback != null)
				{
					if (platformManifest != null)
					{
						if (platformManifest.GetDirectDependencies(bundle).Length > 0)
						{
							LoadAssetBundleDependencies(bundle, callback, responseVO);
						}
						else
						{
							DispatchResponseToAssetBundleLoad(bundle, callback, responseVO);
						}
					}
					else
					{
						// The manifest itself comes from these platform bundles (see
						// AcquirePlatformManifest), so no manifest can exist yet when they load,
						// and the warning is skipped for them.
						if (!bundle.Equals("android") && !bundle.Equals("ios") && !bundle.Equals("windows64"))
						{
							var extLog = new AssetBundleExtLogVO("8002", "No platform manifest to check asset bundle dependencies");
							GGLog.LogWarning(extLog, LogMessageType.FileLoading);
						}

						DispatchResponseToAssetBundleLoad(bundle, callback, responseVO);
					}
				}
			}
			else if (assetBundles.ContainsKey(bundle))
			{
				var extLog = new AssetBundleExtLogVO("8001", "There were unnecessary asset bundle requests of " + bundle);
				GGLog.LogWarning(extLog, LogMessageType.FileLoading);
				responseVO.AssetBundle = assetBundles[bundle];
				if (callback != null)
				{
					if (platformManifest != null && platformManifest.GetDirectDependencies(bundle).Length > 0)
					{
						LoadAssetBundleDependencies(bundle, callback, responseVO);
					}
					else
					{
						DispatchResponseToAssetBundleLoad(bundle, callback, responseVO);
					}
				}
			}
			else
			{
				// Failed loads still go through dispatch, so the requestor and all waiters hear
				// about the failure and the pending entry is cleared.
				DispatchResponseToAssetBundleLoad(bundle, callback, responseVO);
			}
		}

		/// <summary>
		/// Notifies the asset bundle requestor. Note that multiple asset requests may result in only one calling to LoadAssetBundle,
		/// so we must notify back all requestors. The requests are then removed, as they are no longer needed.
		/// </summary>
		private void DispatchResponseToAssetBundleLoad(string bundle, Action<FileResponseVO> callback, FileResponseVO responseVO)
		{
			// The direct callback runs first, then the waiters in the order they joined. Removing
			// the entry lets a later LoadAssetBundle start a new fetch.
			callback(responseVO);

			if (assetBundleLoadCallbacks.ContainsKey(bundle))
			{
				for (int i = 0; i < assetBundleLoadCallbacks[bundle].Count; i++)
				{
					assetBundleLoadCallbacks[bundle][i](responseVO);
				}

				assetBundleLoadCallbacks[bundle].Clear();
				assetBundleLoadCallbacks.Remove(bundle);
			}
		}

		private void LoadAssetBundleDependencies(string bundle, Action<FileResponseVO> callback, FileResponseVO originalResponse)
		{
			// The counter is shared by the closures below. Dispatch happens once, when it reaches
			// the dependency count. For example, with 3 dependencies of which 1 is already loaded,
			// the counter is 1 after the loop, and the two load callbacks raise it to 2 and 3,
			// dispatching at 3.
			var dependeciesLoaded = 0;
			var dependencies = platformManifest.GetDirectDependencies(bundle);
			for (int i = 0; i < dependencies.Length; i++)
			{
				var dependency = dependencies[i];

				dependency = CheckBundleQualityVariance(dependency);

				if (!AssetBundleIsAvailable(dependency))
				{
					// A failed dependency load still calls this callback, because failures are
					// dispatched too. The count therefore still completes.
					LoadAssetBundle(dependency, (vo) =>
											  {
												  dependeciesLoaded++;
												  if (dependeciesLoaded == dependencies.Length)
												  {
													  DispatchResponseToAssetBundleLoad(bundle, callback, originalResponse);
												  }
											  });
				}
				else
				{
					dependeciesLoaded++;
					if (dependeciesLoaded == dependencies.Length)
					{
						DispatchResponseToAssetBundleLoad(bundle, callback, originalResponse);
					}
				}
			}
		}

		public void AcquirePlatformManifest(Action callbackIfDone, string platformName)
		{
			LoadAssetBundle(platformName, (responseVO) =>
														   {
															   // callbackIfDone runs only when the platform bundle
															   // arrived. It runs even if the bundle did not hold
															   // exactly one manifest, in which case
															   // platformManifest keeps its old value.
															   if (responseVO != null && responseVO.AssetBundle != null)
															   {
																   var platformAssets = responseVO.AssetBundle.LoadAllAssets<AssetBundleManifest>();
																   if (platformAssets.Length == 1)
																   {
																	   platformManifest =  platformAssets[0];
																   }
																   // Unload(false) frees the bundle but keeps objects
																   // already loaded from it, so the manifest stays
																   // usable.
																   responseVO.AssetBundle.Unload(false);
																   callbackIfDone();
															   }
														   });
		}

		/// <summary>
		/// Pending waiter lists are dropped as well. A response that arrives later still reaches
		/// its first caller through the closure, but finds no waiters.
		/// </summary>
		public void Reset(bool removeLoadedAssets = false)
		{
			foreach (var assetBundle in assetBundles.Values)
			{
				if (assetBundle != null)
					assetBundle.Unload(removeLoadedAssets);
			}
			assetBundles.Clear();
			assetToAssetBundles.Clear();
			assetBundleLoadCallbacks.Clear();
		}

		private AssetBundle GetAssetBundle(string bundle)
		{
			AssetBundle ab;
			// When the bundle is not loaded, this starts a load without a callback and returns
			// null right away. The caller does not wait for it.
			if (!assetBundles.TryGetValue(bundle, out ab))
			{
				LoadAssetBundle(bundle);
			}
			
			return ab;
		}

		public bool AssetBundleIsAvailable(string bundle)
		{
			return assetBundles.ContainsKey(bundle);
		}

		/// <summary>
		/// Loaded bundles, keyed by the name they were requested under, which is the resolved
		/// variant name when a variant was used.
		/// </summary>
		readonly Dictionary<string, AssetBundle> assetBundles;

		/// <summary>
		/// Maps each asset name to every bundle registered as holding it. There can be several when
		/// quality variants of one bundle exist.
		/// </summary>
		readonly Dictionary<string, List<string>> assetToAssetBundles;

		/// <summary>
		/// Holds a key for each bundle fetch in flight, mapped to the extra callers waiting on it.
		/// </summary>
		readonly Dictionary<string, List<Action<FileResponseVO>>> assetBundleLoadCallbacks;

		private T GetObjectFromAssetBundle<T>(string assetName, string bundle) where T : class
		{
			T obj = null;
			var ab = GetAssetBundle(bundle);
			if (ab != null)
			{
				// string and byte[] are not Unity objects, so they are read from the raw asset
				// instead of through LoadAsset with a type.
				if (typeof(T) == typeof(string))
				{
					obj = CastAssetFromAssetBundleToString(assetName, ab) as T;
				}
				else if (typeof(T) == typeof(byte[]))
				{
					obj = CastAssetFromAssetBundleToByteArray(assetName, ab) as T;
				}
				else
				{
					obj = ab.LoadAsset(assetName, typeof(T)) as T;
				}
			}
			else
			{
				var extLog = new AssetBundleExtLogVO("8003", "GetAssetBundle returns null for bundle: " + bundle);
				GGLog.LogWarning(extLog, LogMessageType.Assets);
			}

			// This error is logged for a missing bundle and for a missing asset alike, so one
			// failure can produce both the 8003 warning and this error.
			if (obj == null)
			{
				var extLog = new AssetBundleExtLogVO("8004",
													 "Requested unknown asset name: " + assetName + ". AssetBundle '" + bundle
													 + "' does not contain it!" +
													 "Check the spelling of the asset name!" +
													 "Also, maybe cached version of the bundle is broken. Check local/deviced cashing but also CDN cached files.");
				GGLog.LogError(extLog, LogMessageType.Assets);
			}
			return obj;
		}

		private static string CastAssetFromAssetBundleToString(string assetName, AssetBundle ab)
		{
			var asset = ab.LoadAsset(assetName);
			if (asset != null)
			{
				// The text is whatever the loaded object's ToString returns.
				return asset.ToString();
			}
			
			var extLog = new AssetBundleExtLogVO("8005", "Cast to string failed. Text is null in asset " + assetName);
			GGLog.LogWarning(extLog, LogMessageType.Assets);
			return string.Empty;
		}

		private static byte[] CastAssetFromAssetBundleToByteArray(string assetName, AssetBundle ab)
		{
			// Only TextAsset is accepted here. Any other asset type gives null and a warning.
			TextAsset byteAsset = ab.LoadAsset(assetName) as TextAsset;
			if (byteAsset != null)
			{
				return byteAsset.bytes;
			}

			var extLog = new AssetBundleExtLogVO("8005", "Cast to byte array failed. byteAsset (TextAsset) is null in asset " + assetName);
			GGLog.LogWarning(extLog, LogMessageType.Assets);
			return null;
		}

		public void GetAssetFromAssetBundle<T>(string assetName, RetrieveAssetFromAssetBundleDelegate<T> callback) where T : UnityEngine.Object
		{
			// Only assets registered through SetAssetToAssetBundleDependency can be served. Any
			// other name is answered with null at once.
			if (assetToAssetBundles.ContainsKey(assetName))
			{
				var assetBundleName = CheckABQualityVariance(assetName);
				if (AssetBundleIsAvailable(assetBundleName))
				{
					// If the bundle is already loaded, the callback runs synchronously, before
					// this method returns.
					callback(GetObjectFromAssetBundle<T>(assetName, assetBundleName));
				}
				else
				{
					Action<FileResponseVO> requestAnswerCallback = (FileResponseVO responseVO) => {callback(GetObjectFromAssetBundle<T>(assetName, assetBundleName));};
					LoadAssetBundle(assetBundleName, requestAnswerCallback);
				}
			}
			else
			{
				var extLog = new AssetBundleExtLogVO("8004",
													 "Requested unknown asset name: " + assetName +
														 ". There is no AssetBundle containing that asset!" +
														 "Check the spelling of the asset name!");
				GGLog.LogError(extLog, LogMessageType.Assets);
				callback((T)(object) null);
			}
		}

		/// <summary>
		/// Only names containing a dot are treated as variant names. The part before the first dot
		/// is combined with each quality level, from the device's TextureSizeVariationIndex down to
		/// 0, and the first combination the manifest lists as a variant bundle is used. For
		/// example, index 2 tries levels 2, 1 and 0 in that order. If none matches, the input is
		/// returned unchanged.
		/// </summary>
		private string CheckBundleQualityVariance(string bundle)
		{
			var bundleName = bundle;
			if (bundleName.Contains("."))
			{
				var splittedBundleName = bundleName.Split('.');
				for (var i = DeviceInfoModel.TextureSizeVariationIndex; i >= 0; i--)
				{
					bundleName = splittedBundleName[0] + "." + (QualityVarianceType)i;
					if (VariantAssetBundleExists(bundleName))
					{
						return bundleName;
					}
				}
			}
			return bundle;
		}

		private bool VariantAssetBundleExists(string bundleName)
		{
			var assetBundles = platformManifest.GetAllAssetBundlesWithVariant();
			for (var i = 0; i < assetBundles.Length; i++)
			{
				if (bundleName.Equals(assetBundles[i]))
				{
					return true;
				}
			}

			return false;
		}

		public bool AssetBundleExists(string bundleName)
		{
			// Only names in the manifest's full bundle list count. Variant matching is done
			// separately, in VariantAssetBundleExists.
			var assetBundles = platformManifest.GetAllAssetBundles();
			for (var i = 0; i < assetBundles.Length; i++)
			{
				if (bundleName.Equals(assetBundles[i]))
				{
					return true;
				}
			}

			return false;
		}

		private string CheckABQualityVariance(string assetName)
		{
			var assetBundles = assetToAssetBundles[assetName];

			// A single registered bundle is used regardless of quality.
			if (assetBundles.Count == 1)
			{
				return assetBundles[0];
			}

			for (var i = DeviceInfoModel.TextureSizeVariationIndex; i >= 0; i--)
			{
				var variance = ((QualityVarianceType)i).ToString();
				for (var j = 0; j < assetBundles.Count; j++)
				{
					var assetBundle = assetBundles[j];
					var splittedAssetBundle = assetBundle.Split('.');
					// The text after the last dot of each registered bundle name is compared with
					// the quality level's enum name. Levels are tried from the device's index
					// downwards, so the best quality the device allows wins.
					var variationInName = splittedAssetBundle[splittedAssetBundle.Length - 1];
					if (variationInName.Equals(variance))
					{
						return assetBundle;
					}
				}
			}

			// When no name matches any level, the first registered bundle is the fallback.
			return assetBundles[0];
		}

		public bool IsAssetPresentInBundles(string assetName)
		{
			return assetToAssetBundles.ContainsKey(assetName);
		}

		public string GetAssetBundleNameWhereAssetIs(string assetName)
		{
			if (IsAssetPresentInBundles(assetName))
			{
				// Returns the first registered bundle without applying any quality-variant choice.
				// Unknown assets give an empty string.
				return assetToAssetBundles[assetName][0];
			}

			return string.Empty;
		}

		public bool SetAssetToAssetBundleDependency(string assetName, string bundleName)
		{
			if (!assetToAssetBundles.ContainsKey(assetName))
			{
				assetToAssetBundles.Add(assetName, new List<string>());
			}

			// Returns true only when a new asset-to-bundle pairing was added. A repeated pairing
			// leaves the list unchanged and returns false.
			if (!assetToAssetBundles[assetName].Contains(bundleName))
			{
				assetToAssetBundles[assetName].Add(bundleName);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Stays null until AcquirePlatformManifest succeeds. Dependency loading checks for null
		/// first.
		/// </summary>
		private AssetBundleManifest platformManifest;
	}
}
