/*
 * Shows a loaded sprite on a UI Image, using the serialized Image field or, when that is empty,
 * the Image on the same game object.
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
    /// SPECIFIC SOLUTION for getting the assets for UI standard sprites
    /// Inherits from the class AssetProviderComponent<Sprite> which inherits from AAssetProviderComponent<T> **/
    public class UISpriteProviderComponent : AssetProviderComponent<Sprite>
    {
        [SerializeField]
        protected Image imageComponent;

        protected override void Awake()
        {
            base.Awake();
            InitImageComponent();
        }

        /// <summary>
        /// Throws SerializeFieldNotSetException when neither the field nor the game object supplies
        /// an Image. It runs in Awake and again before each assignment, so a missing Image fails
        /// early and a field cleared later is looked up again.
        /// </summary>
        private void InitImageComponent()
        {
            if (imageComponent != null)
                return;
            
            imageComponent = this.gameObject.GetComponent<Image>();
            if (imageComponent == null)
                throw new SerializeFieldNotSetException("You did not set the image component and the game object has no Image component.");
        }

        /// <summary>
        /// Assigns whatever arrives, so a null sprite from the provider clears the image.
        /// </summary>
        protected override void ProcessLoadedAsset(Sprite asset)
        {
            InitImageComponent();

            if (imageComponent != null)
                imageComponent.sprite = asset;
            else
                throw new SerializeFieldNotSetException("You did not set the image component and the game object has no Image component.");
        }
    }
}
