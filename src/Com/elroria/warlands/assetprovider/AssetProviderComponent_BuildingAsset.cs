/*
 * Swaps a placeholder building object for an instance of the loaded prefab once the asset provider
 * answers. The base class stores the asset in loadedAsset before calling ProcessLoadedAsset, so
 * the clone is made from that stored field, and subscribers then receive the new instance's
 * BuildingAssetComponent.
 */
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
    /// SPECIFIC SOLUTION for getting the assets for buildings
    /// Inherits from the class AAssetProviderComponent<GameObject> **/
    public class BuildingAssetProviderComponent : AAssetProviderComponent<GameObject>
    {
        [SerializeField]
        GameObject objectToReplace;

        public GameObject ObjectToReplace
        {
            get
            {
                return objectToReplace;
            }
            set
            {
                objectToReplace = value;
            }
        }

        public event GenericEvent<BuildingAssetComponent> AssetLoadedEvent;

        protected override void ProcessLoadedAsset(GameObject go)
        {
            // Cleared first so the flag is reset even when the asset is null or there is no
            // placeholder to replace.
            IsWaitingForAsset = false;

            if (go == null)
            {
                return;
            }

            if(objectToReplace != null)
            {
                Transform objTransform = objectToReplace.transform;
                // The clone copies parent, world position, local scale, active state and layer
                // from the placeholder, but not rotation; SetParent with false keeps local values,
                // and the world position is then set explicitly.
                GameObject instance = Instantiate(loadedAsset);
                Transform instanceTransform = instance.transform;
                instanceTransform.SetParent(objTransform.parent, false);
                instanceTransform.position = objTransform.position;
                instanceTransform.localScale = objTransform.localScale;
                instance.SetActive(objectToReplace.activeSelf);
                instanceTransform.gameObject.SetLayerRecursive(objectToReplace.layer);
                Destroy(objectToReplace);
                // GetComponent gives null when the prefab has no BuildingAssetComponent, so
                // subscribers can receive null.
                AssetLoadedEvent.Fire(instance.GetComponent<BuildingAssetComponent>());
            }
        }
    }
}
