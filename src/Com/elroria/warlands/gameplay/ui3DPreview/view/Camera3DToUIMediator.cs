/*
 * Mediator that fills the UI's 3D preview containers in response to preview signals. Tile previews
 * ask for the game objects at a coordinate and show what comes back. Hero previews look up the
 * skin's asset name in the balancing data, load the asset, copy it and apply the faction skin.
 * Ready object lists go to the primary preview. Two fields carry state from a request to its
 * callback: the preview type for tile previews and the faction id for hero previews. Clearing
 * returns pooled objects, destroys the container's children and resets the view.
 */
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.ui3DPreview.enums;
using com.elroria.warlands.gameplay.ui3DPreview.signal;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.ui3DPreview.view
{
    public class Camera3DToUIMediator : Mediator
    {
        #region Properties

        [Inject]
        public Camera3DToUIViewController View { private get; set; }

        [Inject]
        public Show3DTilePreviewSignal Show3DTilePreviewSignal { private get; set; }

        [Inject]
        public ShowHeroPreviewSignal ShowHeroPreviewSignal { private get; set; }

        [Inject]
        public Clear3DPreviewSignal Clear3DPreviewSignal { private get; set; }

        [Inject]
        public GetGOsInCoordinateSignal GetGOsInCoordinateSignal { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public ShowGameObjects3DPreviewSignal ShowGameObjects3DPreviewSignal { private get; set; }

        [Inject]
        public ReturnGOsToPoolSignal ReturnGOsToPoolSignal { private get; set; }

        #endregion

        #region Members

        /// <summary>
        /// Set by each tile or hero request and read when a tile request's objects arrive; a newer
        /// request before that callback changes where they are shown.
        /// </summary>
        private PreviewType currentPreviewType;

        /// <summary>
        /// Applied to the hero copy when its asset arrives, so whatever value the latest ShowHeroGO
        /// stored is the one used.
        /// </summary>
        private int factionId;

        #endregion Members

        #region Base Methods

        public override void OnRegister()
        {
            base.OnRegister();
            Show3DTilePreviewSignal.AddListener(ShowAllGOsInWorldmapCoordinate);
            ShowHeroPreviewSignal.AddListener(ShowHeroGO);
            Clear3DPreviewSignal.AddListener(CleanUp);
            ShowGameObjects3DPreviewSignal.AddListener(ShowGameObjectsInPrimaryPreview);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            Show3DTilePreviewSignal.RemoveListener(ShowAllGOsInWorldmapCoordinate);
            ShowHeroPreviewSignal.RemoveListener(ShowHeroGO);
            Clear3DPreviewSignal.RemoveListener(CleanUp);
            ShowGameObjects3DPreviewSignal.RemoveListener(ShowGameObjectsInPrimaryPreview);
        }

        #endregion

        #region Call Backs

        /// <summary>
        /// The asset callback receives only the game object, so the preview type is fixed by which
        /// of these two wrappers was passed.
        /// </summary>
        private void HeroSkinRetrievedForPrimaryPreview(GameObject heroSkinGO)
        {
            HeroSkinRetrieved(heroSkinGO, PreviewType.Primary);
        }

        private void HeroSkinRetrievedForSecondaryPreview(GameObject heroSkinGO)
        {
            HeroSkinRetrieved(heroSkinGO, PreviewType.Secondary);
        }

        private void HeroSkinRetrieved(GameObject heroSkinGO, PreviewType previewType)
        {
            // The loaded asset is copied rather than changed, so the skin and dialog-preview
            // settings affect only this preview instance.
            HeroComponent hero = Instantiate(heroSkinGO).GetComponent<HeroComponent>();
            hero.SetSkin(factionId);
            hero.ConvertToDialogPreview();
            View.PreviewGameObjects(new List<GameObject>() {hero.gameObject}, previewType);
        }

        #endregion

        #region Public API

        private void ShowHeroGO(int heroSkinID, int factionId, PreviewType previewType)
        {
            currentPreviewType = previewType;
            this.factionId = factionId;
            // The skin id resolves to a balancing item whose Name is the asset key.
            string heroSkinName = BalancingXmlModel.GetItemVOById(heroSkinID).Name;

            // Any type other than Primary goes to the secondary callback.
            if (currentPreviewType == PreviewType.Primary)
            {
                AssetProvider.Instance.GetAsset<GameObject>(heroSkinName, HeroSkinRetrievedForPrimaryPreview);
            }
            else
            {
                AssetProvider.Instance.GetAsset<GameObject>(heroSkinName, HeroSkinRetrievedForSecondaryPreview);
            }
        }

        private void ShowAllGOsInWorldmapCoordinate(IntVector2 coordinate, PreviewType previewType, bool showTerrain)
        {
            currentPreviewType = previewType;
            // ShowGameObjectsPreview is the callback and reads the currentPreviewType stored just
            // above.
            GetGOsInCoordinateSignal.Dispatch(coordinate, ShowGameObjectsPreview, showTerrain);
        }

        private void ShowGameObjectsPreview(List<GameObject> gameObjects)
        {
            View.PreviewGameObjects(gameObjects, currentPreviewType);
        }

        /// <summary>
        /// Ignores currentPreviewType and always targets the primary container.
        /// </summary>
        private void ShowGameObjectsInPrimaryPreview(List<GameObject> gameObjects)
        {
            View.PreviewGameObjects(gameObjects, PreviewType.Primary);
        }

        private void CleanUp(PreviewType previewType)
        {
            // Strange signals dispatch synchronously, so the pool return finishes first; whatever
            // children still sit under the container afterwards are destroyed.
            ReturnGOsToPoolSignal.Dispatch();
            var previewTransform = View.GetContainerTransform(previewType);
            var previewChildCount = 0;

            while (previewTransform.childCount > 0)
            {
                // The index stays 0 because detaching each child lowers childCount by one, which
                // ends the loop. Destroy alone is deferred to the end of the frame and would leave
                // childCount unchanged, so the loop would never finish.
                var child = previewTransform.GetChild(previewChildCount);
                child.SetParent(null);
                Destroy(child.gameObject);
            }

            View.CleanPreview(previewType);
        }

        #endregion
    }
}
