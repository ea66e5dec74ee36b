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
    [RequireComponent(typeof(SpriteRenderer))]
    /// <summary>
    /// SPECIFIC SOLUTION for getting the assets for standard sprites
    /// Inherits from the class AssetProviderComponent<Sprite> which inherits from AAssetProviderComponent<T> **/
    public class SpriteProviderComponent : AssetProviderComponent<Sprite>
    {
        /// <summary>
        /// RequireComponent guarantees the renderer exists, so Awake's lookup does not return null.
        /// </summary>
        private SpriteRenderer spriteRenderer;

        protected override void Awake()
        {
            base.Awake();
            spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        }

        protected override void ProcessLoadedAsset(Sprite asset)
        {
            // A null asset clears the sprite.
            spriteRenderer.sprite = asset;
        }
    }
}
