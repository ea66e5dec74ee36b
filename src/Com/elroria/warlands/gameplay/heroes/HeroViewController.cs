/*
 * Keeps the world map's hero game objects, selection flags and name plates in step with the hero
 * data. Signals about a single hero run UpdateHero. Camera moves, alliance changes and new name
 * plates rerun it for every hero of the current kingdom, and HeroesUpdated fires once after such a
 * batch. All game object lookups go through the serialized skin container controller. An update of
 * an own hero also removes other players' forest heroes that share no tile with an own hero, and
 * movement signals cancel, freeze or force a hero component's movement.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.nameplates.signals;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem.events;
using Gen.Com.Elroria.Warlands.Worldmap.Entity.Api;
using strange.framework.api;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
    [AddComponentMenu("Controller/Hero")]
    [RequireComponent(typeof(HeroArrivalController))]
    [RequireComponent(typeof(HeroGroupViewController))]
    public sealed class HeroViewController : AViewController
    {
        #region Events

        public event GenericEvent HeroesUpdated;
        public event GenericEvent<HeroVO> HeroUpdated;

        #endregion

        [Inject]
        public ChangeHeroSkinSignal ChangeHeroSkinSignal { private get; set; }

        [Inject]
        public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { private get; set; }

        [Inject]
        public VisibleMovementsNetworkSignal VisibleMovementsNetworkSignal { private get; set; }

        [Inject]
        public RemoveHeroSignal RemoveHeroSignal { private get; set; }

        [Inject]
        public CancelMovementSignal CancelMovementSignal { private get; set; }

        [Inject]
        public HeroGameobjectCallbackSignal HeroGameobjectCallbackSignal { private get; set; }

        [Inject]
        public SelectedHeroChangedSignal SelectedHeroChangedSignal { private get; set; }

        [Inject]
        public ObjectNamePlateRemoveHeroSignal ObjectNamePlateRemoveHeroSignal { private get; set; }

        [Inject]
        public ObjectNamePlateAddHeroSignal ObjectNamePlateAddHeroSignal { private get; set; }

        [Inject]
        public ForceHeroPositionSignal ForceHeroPositionSignal { private get; set; }

        [Inject]
        public IWorldMapCameraStatusModelReader CameraStatusModel { get; set; }

        [Inject]
        public HeroModel HeroModel { get; set; }

        [Inject]
        public ITerrainDataModelReader TerrainDataModel { get; set; }

        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }

        [Inject]
        public WorldMapViewEntryPoint WorldMapViewEntryPoint { get; set; }

        [Inject]
        public BattleModel BattleModel { get; set; }

        [Inject]
        public NamePlateRegisteredSignal NamePlateRegisteredSignal { private get; set; }

        [Inject]
        public ChangedAllianceSignal ChangedAllianceSignal { private get; set; }

        [Inject]
        public CameraMovedSignal CameraMovedSignal { get; set; }

        /// <summary>
        /// Must be assigned in the inspector before signals are registered, because
        /// OnSignalsRegister subscribes one of its methods.
        /// </summary>
        [SerializeField]
        [TooltipAttribute("It control all skin containers")]
        private HeroSkinContainerController heroSkinContainerController;

        /// <summary>
        /// Runs a first full refresh after the base start-up, so heroes already in the model appear
        /// without waiting for a signal.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            UpdateHeroes();
        }

        protected override void OnSignalsRegister()
        {
            ChangeHeroSkinSignal.AddListener(UpdateHero);
            UpdateHeroNetworkSignal.AddListener(UpdateHero);
            VisibleMovementsNetworkSignal.AddListener(UpdateHero);
            RemoveHeroSignal.AddListener(RemoveHero);
            // Game object callbacks go straight to the skin container rather than through a method
            // of this controller.
            HeroGameobjectCallbackSignal.AddListener(heroSkinContainerController.OnGetGameobjectCallback);
            CancelMovementSignal.AddListener(CancelHeroMovement);
            SelectedHeroChangedSignal.AddListener(SelectedHeroChanged);
            // Visibility depends on the camera's visible rect, so every camera move reruns the
            // update for all heroes.
            CameraMovedSignal.AddListener(UpdateHeroes);
            ForceHeroPositionSignal.AddListener(ForceHeroPosition);

            NamePlateRegisteredSignal.AddListener(OnNamePlateRegistred);
            ChangedAllianceSignal.AddListener(OnAllianceChanged);
        }

        protected override void OnDelegatesRegister()
        {
        }

        protected override void OnSignalsRemove()
        {
            ChangeHeroSkinSignal.RemoveListener(UpdateHero);
            UpdateHeroNetworkSignal.RemoveListener(UpdateHero);
            VisibleMovementsNetworkSignal.RemoveListener(UpdateHero);
            RemoveHeroSignal.RemoveListener(RemoveHero);
            HeroGameobjectCallbackSignal.RemoveListener(heroSkinContainerController.OnGetGameobjectCallback);
            CancelMovementSignal.RemoveListener(CancelHeroMovement);
            SelectedHeroChangedSignal.RemoveListener(SelectedHeroChanged);
            CameraMovedSignal.RemoveListener(UpdateHeroes);
            ForceHeroPositionSignal.RemoveListener(ForceHeroPosition);


            NamePlateRegisteredSignal.RemoveListener(OnNamePlateRegistred);
            ChangedAllianceSignal.RemoveListener(OnAllianceChanged);
        }

        protected override void OnDelegatesRemove()
        {
        }

        #region Callbacks

        private void OnAllianceChanged(int obj)
        {
            UpdateHeroes();
        }

        void OnNamePlateRegistred()
        {
            UpdateHeroes();
        }

        /// <summary>
        /// The selected hero's entity ID is read up front and compared with each hero's ID to set
        /// IsSelected. The container receives whether the hero's position lies in the camera's
        /// visible rect as its visibility flag.
        /// </summary>
        private void UpdateHero(HeroVO hero)
        {
            int selectedHero = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;

            // Update all the gameobjects
            heroSkinContainerController.UpdateGameobjects(hero, WorldMapHelper.IsInRange(hero.Position, CameraStatusModel.VisibleRect));

            HeroComponent heroComp = HeroSkinController.GetHeroComponent(hero);

            // Runs only for own heroes. Another player's hero standing on forest while on the
            // world map is removed unless an own hero holds the same position. Removal dispatches
            // RemoveHeroSignal, which also reaches RemoveHero here, fires HeroUpdated for that
            // hero, and then deletes it from the hero model and from the world map object model.
            if (hero.IsOwn)
            {
                //special forest handling - remove the forest movement, if there is an other hero
                List<HeroVO> allOtherHeroes = HeroModel.GetOtherWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);
                List<HeroVO> ownHeroes = HeroModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId);

                for (int i = 0; i < allOtherHeroes.Count; i++)
                {
                    HeroVO otherHero = allOtherHeroes[i];

                    if (TerrainDataModel.GetTerrainType(otherHero.Position) == TerrainType.Forest && otherHero.Status == DataWorldMapObjectStatusNetwork.DataWorldMapObjectStatusType.ON_WORLD_MAP)
                    {
                        bool remove = true;
                        for (int j = 0; j < ownHeroes.Count; j++)
                        {
                            HeroVO ownHero = ownHeroes[j];

                            if (ownHero.Position == otherHero.Position)
                            {
                                remove = false;
                                break;
                            }
                        }

                        if (remove == true)
                        {
                            RemoveHeroSignal.Dispatch(otherHero);

                            HeroUpdated.Fire(otherHero);
                            HeroModel.RemoveWorldObject(GameEntityModel.CurrentKingdomType, otherHero.ID);
                            WorldMapObjectModel.Remove(otherHero.Identifier, otherHero.Position);
                        }
                    }
                }
            }

            if (heroComp != null)
            {
                // A hero that is in battle while its component is still moving is stopped at the
                // component's current position.
                if ((heroComp.Movement.IsMoving && hero.IsInBattle) == true)
                {
                    heroComp.Movement.FreezeMovement(heroComp.Position);
                }

                heroComp.IsOwnHero = hero.IsOwn;
                heroComp.IsSelected = hero.ID == selectedHero;

                HeroUpdated.Fire(hero);

                // A name plate shows only for a hero that is neither in battle nor grouped;
                // otherwise the plate is removed.
                if (!hero.IsInBattle && !hero.IsGrouped)
                {
                    ObjectNamePlateAddHeroSignal.Dispatch(hero, heroComp.transform);
                }
                else
                {
                    ObjectNamePlateRemoveHeroSignal.Dispatch(hero);
                }            
            }
        }

        /// <summary>
        /// Clears the name plate and passes false as the visibility flag, leaving the hero's VO and
        /// the models untouched.
        /// </summary>
        private void RemoveHero(HeroVO hero)
        {
            ObjectNamePlateRemoveHeroSignal.Dispatch(hero);
            heroSkinContainerController.UpdateGameobjects(hero, false);
        }

        /// <summary>
        /// Per-hero HeroUpdated events fire inside the loop, and HeroesUpdated fires once after it,
        /// even for an empty list.
        /// </summary>
        private void UpdateHeroes(List<HeroVO> heroes)
        {
            for (int i = 0; i < heroes.Count; i++)
            {
                UpdateHero(heroes[i]);
            }

            HeroesUpdated.Fire();
        }

        private void UpdateHeroes()
        {
            UpdateHeroes(HeroModel.GetWorldObjects(GameEntityModel.CurrentKingdomType));
        }

        /// <summary>
        /// Refreshes only the own player's heroes, so their IsSelected flags follow the new
        /// selection.
        /// </summary>
        private void SelectedHeroChanged()
        {
            UpdateHeroes(HeroModel.GetPlayerWorldObjects(GameEntityModel.CurrentKingdomType, GameEntityModel.OwnPlayer.GameEntityToken.EntityId));
        }


        /// <summary>
        /// Moves the hero from the component's current world position toward the front point of its
        /// hex tile. An unknown hero ID, or a hero without a component, does nothing.
        /// </summary>
        private void CancelHeroMovement(int heroId)
        {
            HeroVO heroVo = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroId);
            if (heroVo != null)
            {
                HeroComponent heroComp = HeroSkinController.GetHeroComponent(heroVo);
                if(heroComp != null)
                {
                    Vector3 currentPos = heroComp.transform.position;
                    Vector3 dest = WorldMapHelper.HexCoordinateToUnityPosition(heroVo.Position, TilePositionType.Front);

                    heroComp.Movement.CancelMovement(currentPos, dest);
                }
            }
        }

        /// <summary>
        /// Clears the VO's movement data before freezing the component, so the stored hero data no
        /// longer holds a movement either.
        /// </summary>
        public void FreezeHeroMovement(int heroId)
        {
            HeroVO heroVo = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, heroId);
            if (heroVo != null)
            {
                heroVo.Movement = null;

                HeroComponent heroComp = HeroSkinController.GetHeroComponent(heroVo);
                if (heroComp != null)
                {
                    // Freezes at the hero component's own transform position.
                    heroComp.Movement.FreezeMovement(heroComp.transform.position);
                }
            }
        }

        /// <summary>
        /// Stops the component's movement first, then applies the VO's data to it. A null VO, or a
        /// hero without a component, is ignored.
        /// </summary>
        public void ForceHeroPosition(HeroVO heroVO)
        {
            if (heroVO != null)
            {
                HeroComponent heroComponent = HeroSkinController.GetHeroComponent(heroVO);
                if (heroComponent != null)
                {
                    heroComponent.Movement.FreezeMovement(transform.position);
                    heroComponent.UpdateComponentFromHeroData(heroVO);
                }
            }
        }

        #endregion Callbacks

        /// <summary>
        /// Every hero component lookup in this controller goes through this property.
        /// </summary>
        public HeroSkinContainerController HeroSkinController
        {
            get { return heroSkinContainerController; }
        }

    }
}
