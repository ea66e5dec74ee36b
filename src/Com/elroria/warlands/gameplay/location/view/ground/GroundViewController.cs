/*
 * Shows the castle ground. It loads three tile prefabs and the ground material, builds a container
 * of tiles from the active area's expanded sectors, and toggles a grid overlay by setting a blend
 * float on the material. The prefab queue and the material load independently; each callback sets
 * its flag, and CheckLoadComplete builds the ground only once both are in. A grid show request
 * that arrives early is stored in gridState and applied on completion, while grid updates before
 * loading are ignored. Removing the listeners also destroys the current container.
 */
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.signals.expansion;
using com.elroria.warlands.gameplay.worldmap;
using strange.extensions.injector;
using UnityEngine;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.delegates;
using System.Diagnostics;

namespace com.elroria.warlands.gameplay.location.view.ground
{
    /// <summary>
    /// Ground displaying controller.
    /// </summary>
    public sealed class GroundViewController : AViewController
    {
        private const string PropertyId = "_BlendValue";

        [Header("Ground config")]
        [Tooltip("Offset to current position the ground should have."), SerializeField] private Vector3 groundOffset;
        [Tooltip("Blend value for none grid."), SerializeField] private float noneBlendValue;
        [Tooltip("Blend value for grid."), SerializeField] private float fullBlendValue = 1;

        /// <summary>
        /// Cached once from PropertyId so SetFloat does not look up the name string on each call.
        /// </summary>
        private int shaderPropertyID;

        /// <summary>
        /// Creator for ground grid.
        /// </summary>
        private GroundTileFactory groundTileFactory;

        /// <summary>
        /// Main ground tile parent.
        /// </summary>
        private Transform tileParent;

        /// <summary>
        /// Half tile down asset.
        /// </summary>
        private GameObject halfTileDown, halfTileRight;

        /// <summary>
        /// Full tile asset.
        /// </summary>
        private GameObject fullTile;

        /// <summary>
        /// Castle ground material.
        /// </summary>
        private Material groundMaterial;

        /// <summary>
        /// Indicates if asses for ground are loaded.
        /// </summary>
        private bool prefabsLoaded, materialLoaded;

        /// <summary>
        /// Indicates if grid is on.
        /// </summary>
        private bool gridState;

        #region Injections

        [Inject]
        public ShowGridSignal ShowGridSignal { private get; set; }

        [Inject]
        public UpdateGridSignal UpdateGridSignal { private get; set; }

        #endregion

        #region Overrides
                
        /// <summary>
        /// Method called after Start, when dependency injections are done.
        /// </summary>
        protected override void OnSignalsRegister()
        {
            // Resolved before loading starts, since OnShowGrid and CheckLoadComplete use it.
            shaderPropertyID = Shader.PropertyToID(PropertyId);

            ShowGridSignal.AddListener(OnShowGrid);
            UpdateGridSignal.AddListener(OnUpdateGrid);

            // The grid signals are subscribed before loading, so early requests are caught and
            // held in gridState.
            StartLoadingAssets();
        }

        protected override void OnDelegatesRegister() { }

        protected override void OnDelegatesRemove() { }

        protected override void OnSignalsRemove()
        {
            ShowGridSignal.RemoveListener(OnShowGrid);
            UpdateGridSignal.RemoveListener(OnUpdateGrid);

            CleanUp();
        }

        #endregion

        #region Callbacks

        private void OnShowGrid(bool show)
        {
            // Stored even while assets are still loading; CheckLoadComplete replays it once both
            // loads finish.
            gridState = show;

            if (materialLoaded && prefabsLoaded)
            {
                var newBlendValue = show ? fullBlendValue : noneBlendValue;

                groundMaterial.SetFloat(shaderPropertyID, newBlendValue);
            }
        }

        private void OnUpdateGrid()
        {
            // Before both loads finish there is no factory, so an update is dropped. The first
            // build after loading reads the current sectors anyway.
            if (!materialLoaded || !prefabsLoaded)
            {
                return;
            }

            // Unity's Destroy takes effect at the end of the frame, so the old container lingers
            // briefly beside the new one; tileParent is repointed to the new container.
            CleanUp();
            CreateGround();
        }

        #endregion

        #region Implementation

        private void SetupGroundGrid()
        {
            groundTileFactory = new GroundTileFactory(halfTileDown, halfTileRight, fullTile);
            CreateGround();
        }

        private void CreateGround()
        {
            // Each build makes a fresh container under this object, shifted by groundOffset, so
            // CleanUp can remove all tiles at once.
            var containerGameObj = new GameObject("Ground Container");
            tileParent = containerGameObj.transform;
            tileParent.SetParent(transform);
            tileParent.localPosition = groundOffset;
            groundTileFactory.CreateGroundTiles(GameEntityModel.ActiveArea, tileParent);
        }

        private void CleanUp()
        {
            if (tileParent != null)
            {
                Destroy(tileParent.gameObject);
            }
        }

        #endregion

        #region Load Assets

        private void StartLoadingAssets()
        {
            // Cleared so a reload waits for both new callbacks before rebuilding.
            prefabsLoaded = false;
            materialLoaded = false;

            var castleGroundDataVO = GameConfigurations.Instance.LocationViewConfiguration.GroundDataVO;
            var prefabQueue = new AssetLoadingQueue<GameObject>();

            prefabQueue += castleGroundDataVO.FullTile;
            prefabQueue += castleGroundDataVO.HalfTileDown;
            prefabQueue += castleGroundDataVO.HalfTileRight;
            // LoadAll reports through OnGameObjectQueueLoaded. The material loads separately, so
            // the two callbacks may arrive in either order.
            prefabQueue.LoadAll(OnGameObjectQueueLoaded);

            AssetProvider.Instance.GetAsset(castleGroundDataVO.CastleGroundMaterial, new RetrieveAssetFromAssetBundleDelegate<Material>(OnMaterialLoaded));
        }

        private void OnGameObjectQueueLoaded(AssetLoadingQueue<GameObject> prefabQueue)
        {
            var ground = GameConfigurations.Instance.LocationViewConfiguration.GroundDataVO;

            // Loaded prefabs are read back from the queue by the same asset references that were
            // added to it.
            halfTileDown = prefabQueue[ground.HalfTileDown];
            halfTileRight = prefabQueue[ground.HalfTileRight];
            fullTile = prefabQueue[ground.FullTile];
            
            prefabsLoaded = true;

            CheckLoadComplete();
        }

        private void OnMaterialLoaded(Material material)
        {
            groundMaterial = material;
            
            materialLoaded = true;

            CheckLoadComplete();
        }

        /// <summary>
        /// Runs from both load callbacks. Whichever finishes second builds the factory and the
        /// ground, then reapplies the stored grid state.
        /// </summary>
        private void CheckLoadComplete()
        {
            if (materialLoaded && prefabsLoaded)
            {
                SetupGroundGrid();
                OnShowGrid(gridState);
            }
        }

        [Conditional("UNITY_EDITOR")]
        private void CheckLoadedAssets()
        {
            if (halfTileDown == null)
            {
            }

            if (halfTileRight == null)
            {
            }

            if (fullTile == null)
            {
            }

            if (groundMaterial == null)
            {
            }
        }
        #endregion
    }
}
