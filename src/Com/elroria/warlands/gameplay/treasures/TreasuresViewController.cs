/*
 * Controller that decides which treasures have a game object on the world map, and keeps name
 * plates and terrain tiles in step with that choice. A treasure is shown when its position lies
 * inside the camera's visible rectangle and outside fog of war; otherwise it is hidden. Each
 * decision goes to the treasures container and to the name-plate and terrain signals. Camera moves
 * and updates to the own player's heroes only set a flag, and LateUpdate then recomputes every
 * treasure once. Server removals go straight to the container with the removal animation.
 */
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.worldmap;
using System.Collections.Generic;
using UnityEngine;

namespace com.elroria.warlands.gameplay.treasures
{
    [AddComponentMenu("Controller/Treasures")]
    public class TreasuresViewController : AViewController
    {
        [Inject]
        public CancelMovementSignal CancelMovementSignal { private get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        [Inject]
        public FogOfWarCalculation FogOfWarCalculation { private get; set; }

        [Inject]
        public ObjectNamePlateTreasureSignal ObjectNamePlateTreasureSignal { private get; set; }

		[Inject]
		public TreasuresGameobjectCallbackSignal TreasuresGameobjectCallbackSignal { private get; set; }

		[Inject]
        public IWorldMapCameraStatusModelReader CameraStatusModel { get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { get; set; }

        [Inject]
        public ITreasureModelReader TreasuresModel { get; set; }

        [Inject]
        public WorldMapViewEntryPoint WorldMapViewEntryPoint { get; set; }

        [Inject]
        public RemoveTreasureNetworkSignal RemoveTreasureNetworkSignal { get; set; }

        [Inject]
        public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { private get; set; }

        [Inject]
        public VisibleMovementsNetworkSignal VisibleMovementsNetworkSignal { private get; set; }

        [Inject]
        public CameraMovedSignal CameraMovedSignal { get; set; }

        [Inject]
        public ForceUpdateRingMenuButtonsSignal ForceUpdateRingMenuButtonsSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public PutPlainTerrainComponentOnCoordinateSignal PutPlainTerrainComponentOnCoordinateSignal { private get; set; }

        [Inject]
        public PutCorrectTerrainComponentOnCoordinateSignal PutCorrectTerrainComponentOnCoordinateSignal { private get; set; }

        /// <summary>
        /// Assigned in the inspector; every show, hide and game-object lookup goes through it.
        /// </summary>
        [SerializeField]
        private TreasuresGameObjectContainer treasuresGameObjectContainer;

        /// <summary>
        /// Set by signal handlers and cleared in LateUpdate, so several camera moves or hero
        /// updates in one frame cost a single full pass.
        /// </summary>
        private bool isFullUpdateRequired;

        protected override void Start()
        {
            base.Start();
            CheckSetup();
            // Initial full pass, so treasures already in the model appear without waiting for a
            // camera move.
            UpdateTreasures();
        }

        protected override void OnSignalsRegister()
        {
            RemoveTreasureNetworkSignal.AddListener(OnRemoveTreasure);
            UpdateHeroNetworkSignal.AddListener(UpdateTreasureVisiblitiesOnHeroUpdate);
            // Hero updates and visible movements share one handler, which filters on the owning
            // player.
            VisibleMovementsNetworkSignal.AddListener(UpdateTreasureVisiblitiesOnHeroUpdate);
            CameraMovedSignal.AddListener(MarkTreasuresForFullUpdate);
            TreasuresGameobjectCallbackSignal.AddListener(OnTreasuresGameobjectCallback);
        }

        protected override void OnSignalsRemove()
        {
            RemoveTreasureNetworkSignal.RemoveListener(OnRemoveTreasure);
            UpdateHeroNetworkSignal.RemoveListener(UpdateTreasureVisiblitiesOnHeroUpdate);
            VisibleMovementsNetworkSignal.RemoveListener(UpdateTreasureVisiblitiesOnHeroUpdate);
            CameraMovedSignal.RemoveListener(MarkTreasuresForFullUpdate);
            TreasuresGameobjectCallbackSignal.RemoveListener(OnTreasuresGameobjectCallback);
        }

        protected void LateUpdate()
        {
            if (isFullUpdateRequired)
            {
                UpdateTreasures();
                isFullUpdateRequired = false;
            }
        }

        private void CheckSetup()
        {
        }

        private void UpdateTreasures()
        {
            // Reads only the treasures of the kingdom currently shown.
            List<TreasureVO> heroes = TreasuresModel.GetWorldObjects(GameEntityModel.CurrentKingdomType);

            foreach (TreasureVO treasureVO in heroes)
            {
                UpdateTreasure(treasureVO);
            }
        }

        private void UpdateTreasure(TreasureVO treasureVO)
        {
            // Example: a treasure inside the visible rectangle but under fog fails the second test
            // and is hidden.
            if (WorldMapHelper.IsInRange(treasureVO.Position, CameraStatusModel.VisibleRect) && !FogOfWarCalculation.IsInFogOfWar(treasureVO.Position))
            {
                // On first sight this creates the pooled object; for a treasure already shown,
                // repeated calls add nothing.
                treasuresGameObjectContainer.UpdateTreasure.Invoke(treasureVO);
                ObjectNamePlateTreasureSignal.Dispatch(treasureVO, ObjectNamePlateSignalType.Update);
                PutPlainTerrainComponentOnCoordinateSignal.Dispatch(treasureVO.Position);
            }
            else
            {
                // No animation here: leaving the view is not a removal from the world, so the
                // object returns to the pool at once and the correct terrain comes back.
                treasuresGameObjectContainer.RemoveTreasure.Invoke(treasureVO, false);
                ObjectNamePlateTreasureSignal.Dispatch(treasureVO, ObjectNamePlateSignalType.Remove);
                PutCorrectTerrainComponentOnCoordinateSignal.Dispatch(treasureVO.Position);
            }

            // Runs after either branch, so the ring menu at the clicked coordinate refreshes
            // whether the treasure was just shown or hidden.
            if (treasureVO.Position == WorldMapObjectModel.LastCoordinatesClicked)
            {
                ForceUpdateRingMenuButtonsSignal.Dispatch();
            }
        }

        /// <summary>
        /// Handles update signals for movements and hero updates coming from the server.
        /// Forces a full update when a hero of the own player changed.
        /// </summary>
        /// <param name="updatedHero">HeroVO which was updated on the server.</param>
        private void UpdateTreasureVisiblitiesOnHeroUpdate(HeroVO updatedHero)
        {
            // The own player's entity id is compared with the hero's PlayerId; heroes of other
            // players leave the flag untouched.
            int ownEntityId = GameEntityModelReader.OwnPlayer.GameEntityToken.EntityId;

            if (updatedHero.PlayerId == ownEntityId)
            {
                isFullUpdateRequired = true;
            }
        }

        private void OnRemoveTreasure(TreasureVO obj)
        {
            ObjectNamePlateTreasureSignal.Dispatch(obj, ObjectNamePlateSignalType.Remove);
            // Unlike hiding, removal plays the animation, and the container keeps the object four
            // more seconds before pooling it.
            treasuresGameObjectContainer.RemoveTreasure.Invoke(obj, true);
            PutCorrectTerrainComponentOnCoordinateSignal.Dispatch(obj.Position);
        }

        private void MarkTreasuresForFullUpdate()
        {
            isFullUpdateRequired = true;
        }

        private void OnTreasuresGameobjectCallback(TreasureVO treasureVO, TreasureGameobjectCallback callback)
        {
            // The callback runs only when an object exists, which includes one still animating
            // out; unshown treasures and a null callback are skipped without error.
            TreasureComponent treasureComponent = treasuresGameObjectContainer.GetTreasureByID(treasureVO.Identifier.Id);

            if (treasureComponent != null)
            {
                callback?.Invoke(treasureComponent.gameObject);
            }
        }

        protected override void OnDelegatesRegister() { }

        protected override void OnDelegatesRemove() { }
    }
}
