/*
 * Replaces a scaffolding placeholder with an instance of the loaded prefab under the same parent
 * and at the same world position, then announces the new object.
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
    /// SPECIFIC SOLUTION for getting the assets for scaffolding around buildings
    /// Inherits from the class AAssetProviderComponent<GameObject> **/
    public class BuildingScaffholdingAssetProviderComponent : AAssetProviderComponent<GameObject>
    {

        public GameObject ObjectToReplace;

        public event GenericEvent<GameObject> AssetLoaded; 

        protected override void ProcessLoadedAsset(GameObject asset)
        {
            // Reset before the null check, so a missing asset also ends the waiting state.
            IsWaitingForAsset = false;

            if (asset == null)
            {
                return;
            }

            if(ObjectToReplace != null)
            {
                Transform objTransform = ObjectToReplace.transform;
                // Unlike the building variant, scale and layer are not copied, and the instance is
                // activated whatever the placeholder's active state was.
                GameObject instance = Instantiate(loadedAsset);
                Transform instanceTransform = instance.transform;
                instanceTransform.SetParent(objTransform.parent, false);
                instanceTransform.position = objTransform.position;
                Destroy(ObjectToReplace);

                instance.SetActive(true);

                AssetLoaded.Fire(instance);
            }
        }
    }
}
