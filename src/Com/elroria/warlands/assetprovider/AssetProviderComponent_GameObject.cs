/*
 * Places the loaded prefab as a child of this component's own object at its local origin, after
 * removing every DestroyWhenAssetIsProvided marker object found under ObjectToReplace. The
 * instance is added next to the placeholder content rather than replacing ObjectToReplace itself.
 */
using UnityEngine;
using UnityEngine.UI;
using com.elroria.warlands.fileLoading;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.extensionMethods;
using log4net;

namespace com.elroria.warlands.assetprovider
{
    /// <summary>
    /// SPECIFIC SOLUTION for getting the assets for customizable prefabs
    /// Inherits from the class AAssetProviderComponent<GameObject> **/
    public class PrefabProviderComponent : AAssetProviderComponent<GameObject>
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

        protected override void ProcessLoadedAsset(GameObject go)
        {
            IsWaitingForAsset = false;

            // In the base flow PreProcessLoadedAsset has already set loadedAsset to go, so a null
            // go leaves loadedAsset null and nothing is instantiated.
            if(go != null)
            {
                loadedAsset = go;
            }

            if(loadedAsset != null)
            {
                if(ObjectToReplace != null)
                {
                    // The true argument also finds inactive children, and ObjectToReplace itself
                    // is included if it carries the marker; without ObjectToReplace the cleanup is
                    // skipped but instantiation still happens.
                    DestroyWhenAssetIsProvided[] objectsToClean = ObjectToReplace.GetComponentsInChildren<DestroyWhenAssetIsProvided>(true);
                    for(int i = 0; i < objectsToClean.Length; ++i)
                    {
                        Destroy(objectsToClean[i].gameObject);
                    }
                }

                GameObject instance = Instantiate(loadedAsset);
                // SetParent with false keeps the prefab's local values, and the position is then
                // zeroed to sit exactly on this object.
                instance.transform.SetParent(this.transform, false);
                instance.transform.localPosition = Vector3.zero;
            }
        }
    }
}
