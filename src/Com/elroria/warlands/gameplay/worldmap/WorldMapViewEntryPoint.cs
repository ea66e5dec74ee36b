/*
 * Bootstraps the world map view from a strange injection binder. Initialize stores the binder and
 * pulls models and signals into the public properties. It then creates the terrain manager, finds
 * the fog-of-war manager and hands both this transform through SetParent. After setting the input
 * manager's state, it binds itself into the binder so that other code can resolve this instance,
 * and OnDestroy removes that binding. Initialize has to run before OnDestroy, which relies on the
 * stored binder, and before RequestSmallViewNetworkUpdate, which dispatches through a signal
 * resolved there.
 */
using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.castle.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.input;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.treasures;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.scenes.signal;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;
using strange.extensions.injector.api;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldMapViewEntryPoint : MonoBehaviour
    {
        #region Injection
        /// <summary>
        /// These are filled from the binder in GetModels and GetSignals during Initialize, and stay
        /// null until then.
        /// </summary>
        public ITerrainDataModelReader TerrainDataModel { get; set; }
        public ICastleModelReader CastleModel { get; set; }
        public WorldMapObjectModel WorldMapObjectModel { get; set; }
        public IHeroModelReader HeroModel { get; set; }
        public ITreasureModelReader TreasuresModel { get; set; }
        public IWorldMapCameraStatusModelReader WorldMapCameraStatusModel { get; set; }
        public IGameEntityModelReader GameEntityModelReader { get; set; }
        public BalancingXmlModel BalancingXmlModel { get; set; }
        public IGameCameraProviderReader GameCameraProviderReader { get; set; }
        public IDeviceInfoModel DeviceInfoModel { get; set; }
        public WorldMapCameraZoomUpdatedSignal WorldMapCameraZoomUpdatedSignal { get; set; }
        public LoadSceneSignal LoadSceneSignal { get; set; }
        public IInputManager InputManager { get; set; }
        public IServerCommandModel CommandModelForTesting { get; set; }
        #endregion

        #region Signals

        /// <summary>
        /// Each signal is resolved from the binder by its type, and the binder decides whether the
        /// instance is shared.
        /// </summary>
        public SendServerMessageSignal SendServerMessageSignal { get; set; }
        public UpdateMovementStepSignal UpdateMovementStepSignal { get; set; }
        public WorldMapChunkObjectSmallViewNetworkRequestSignal SmallViewNetworkRequestSignal { get; set; }
        public MovementStartNetworkRequestSignal MovementStartNetworkRequestSignal { get; set; }
        public UpdateSelectionInfoSignal UpdateSelectionInfoSignal { get; set; }
        public ToggleFogOfWarSignal ToggleFogOfWarSignal { get; set; }
        public TileSelectedSignal TileSelectedSignal { get; set; }
        public SelectionSignal SelectionSignal { get; set; }
        public DeselectionSignal DeselectionSignal { get; set; }
        public ChangeHeroSkinSignal HeroSkinSignal { get; set; }
        public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { get; set; }
        public VisibleMovementsNetworkSignal VisibleMovementsNetworkSignal { get; set; }
        public OpenPanelSignal OpenPanelSignal { get; set; }
        public ClosePanelSignal ClosePanelSignal { get; set; }
        public UpdateNpcNetworkSignal UpdateNpcNetworkSignal { get; set; }
        public RemoveNpcNetworkSignal RemoveNpcNetworkSignal { get; set; }
        public HeroGameobjectCallbackSignal HeroGameobjectCallbackSignal { get; set; }
        public HeroDefendingSignal HeroDefendingSignal { get; set; }
        public HeroAttackingSignal HeroAttackingSignal { get; set; }
        public HeroAttackSignal HeroAttackSignal { get; set; }
        public HeroDefendSignal HeroDefendSignal { get; set; }
        public HeroFleeingSignal HeroFleeingSignal { get; set; }
        public HeroCombatPrepareSignal HeroCombatPrepareSignal { get; set; }
        public MoveWorldMapCameraToPositionSignal MoveWorldMapCameraToPositionSignal { get; set; }
        public ObjectNamePlateCastleSignal ObjectNamePlateCastleSignal { get; set; }
        #endregion


        /// <summary>
        /// Binder passed to Initialize; OnDestroy also uses it to undo the self-binding.
        /// </summary>
        private IInjectionBinder injectionBinder;

        #region Configurations
        /// <summary>
        /// Created on a new GameObject during initialization, unlike the fog manager, which has to
        /// exist in the scene already.
        /// </summary>
        public HeightMapTerrainWorldMapGOManager HeightMapTerrainWorldMapGOManager
        { get; set; }
        public WorldmapFogOfWarGoManager WorldmapFogOfWarGOManager { get; set; }

        /// <summary>
        /// When true, RequestSmallViewNetworkUpdate dispatches nothing.
        /// </summary>
        public bool DontRequestNetworkUpdates { get; set; }
        #endregion

        public void Initialize(IInjectionBinder binder, bool dontRequestNetworkUpdates = false)
        {
            injectionBinder = binder;
            // Kept as a public property, so network requests can also be switched on or off after
            // initialization.
            DontRequestNetworkUpdates = dontRequestNetworkUpdates;

            GetModels();
            GetSignals();
            CreateManager();

            // Input starts in the CastleViewDefault state; the instance is resolved from the
            // binder here rather than read from the InputManager property.
            binder.GetInstance<IInputManager>().State = InputManagerState.CastleViewDefault;

            // Binding this instance as a value makes later resolutions of WorldMapViewEntryPoint
            // return this object. It is done last, so it happens only if every earlier lookup and
            // manager setup completed without throwing.
            injectionBinder.Bind<WorldMapViewEntryPoint>()
                    .To<WorldMapViewEntryPoint>()
                    .ToValue(this);
        }

        public void Start()
        {
        }

        public void OnDestroy()
        {
            // Removing the binding stops the binder from handing out this destroyed object. It
            // throws if Initialize never ran, because the binder is still null.
            injectionBinder.Unbind<WorldMapViewEntryPoint>();
        }


        /// <summary>
        /// WorldMapObjectModel and BalancingXmlModel are resolved by concrete class, the other
        /// models by reader interface.
        /// </summary>
        private void GetModels()
        {
            TerrainDataModel = injectionBinder.GetInstance<ITerrainDataModelReader>();
            CastleModel = injectionBinder.GetInstance<ICastleModelReader>();
            HeroModel = injectionBinder.GetInstance<IHeroModelReader>();
            WorldMapCameraStatusModel = injectionBinder.GetInstance<IWorldMapCameraStatusModelReader>();
            DeviceInfoModel = injectionBinder.GetInstance<IDeviceInfoModel>();
            WorldMapObjectModel = injectionBinder.GetInstance<WorldMapObjectModel>();
            GameEntityModelReader = injectionBinder.GetInstance<IGameEntityModelReader>();
            BalancingXmlModel = injectionBinder.GetInstance<BalancingXmlModel>();
            GameCameraProviderReader = injectionBinder.GetInstance<IGameCameraProviderReader>();
            TreasuresModel = injectionBinder.GetInstance<ITreasureModelReader>();
        }

        /// <summary>
        /// Besides the signals, this also resolves the input manager and the server command model.
        /// </summary>
        private void GetSignals()
        {
            SendServerMessageSignal = injectionBinder.GetInstance<SendServerMessageSignal>();
            WorldMapCameraZoomUpdatedSignal = injectionBinder.GetInstance<WorldMapCameraZoomUpdatedSignal>();
            InputManager = injectionBinder.GetInstance<IInputManager>();
            CommandModelForTesting = injectionBinder.GetInstance<IServerCommandModel>();
            UpdateMovementStepSignal = injectionBinder.GetInstance<UpdateMovementStepSignal>();
            SmallViewNetworkRequestSignal = injectionBinder.GetInstance<WorldMapChunkObjectSmallViewNetworkRequestSignal>();
            MovementStartNetworkRequestSignal = injectionBinder.GetInstance<MovementStartNetworkRequestSignal>();
            ToggleFogOfWarSignal = injectionBinder.GetInstance<ToggleFogOfWarSignal>();
            UpdateSelectionInfoSignal = injectionBinder.GetInstance<UpdateSelectionInfoSignal>();
            TileSelectedSignal = injectionBinder.GetInstance<TileSelectedSignal>();
            SelectionSignal = injectionBinder.GetInstance<SelectionSignal>();
            DeselectionSignal = injectionBinder.GetInstance<DeselectionSignal>();
            HeroSkinSignal = injectionBinder.GetInstance<ChangeHeroSkinSignal>();
            UpdateHeroNetworkSignal = injectionBinder.GetInstance<UpdateHeroNetworkSignal>();
            VisibleMovementsNetworkSignal = injectionBinder.GetInstance<VisibleMovementsNetworkSignal>();
            OpenPanelSignal = injectionBinder.GetInstance<OpenPanelSignal>();
            ClosePanelSignal = injectionBinder.GetInstance<ClosePanelSignal>();
            HeroAttackSignal = injectionBinder.GetInstance<HeroAttackSignal>();
            HeroDefendSignal = injectionBinder.GetInstance<HeroDefendSignal>();
            HeroAttackingSignal = injectionBinder.GetInstance<HeroAttackingSignal>();
            HeroDefendingSignal = injectionBinder.GetInstance<HeroDefendingSignal>();
            HeroFleeingSignal = injectionBinder.GetInstance<HeroFleeingSignal>();
            HeroCombatPrepareSignal = injectionBinder.GetInstance<HeroCombatPrepareSignal>();
            HeroGameobjectCallbackSignal = injectionBinder.GetInstance<HeroGameobjectCallbackSignal>();
            MoveWorldMapCameraToPositionSignal = injectionBinder.GetInstance<MoveWorldMapCameraToPositionSignal>();
            ObjectNamePlateCastleSignal = injectionBinder.GetInstance<ObjectNamePlateCastleSignal>();
            LoadSceneSignal = injectionBinder.GetInstance<LoadSceneSignal>();
        }

        private void CreateManager()
        {
            /*******Dynamic generated maps********/
            HeightMapTerrainWorldMapGOManager = new GameObject("TerrainWorldMapGOManager").AddComponent<HeightMapTerrainWorldMapGOManager>();
            // The new manager's GameObject is named TerrainWorldMapGOManager, and this transform
            // is handed to its SetParent.
            HeightMapTerrainWorldMapGOManager.SetParent(transform);

            /*******Visual Extensions********/
            WorldmapFogOfWarGOManager = FindObjectOfType<WorldmapFogOfWarGoManager>();
            WorldmapFogOfWarGOManager.SetParent(transform);
        }

        public void RequestSmallViewNetworkUpdate(IntVector2 currentCameraCoords)
        {
            // Camera coordinates are passed through unchanged when requests are allowed; otherwise
            // the call does nothing.
            if (!DontRequestNetworkUpdates)
            {
                SmallViewNetworkRequestSignal.Dispatch(currentCameraCoords);
            }
        }
    }
}
