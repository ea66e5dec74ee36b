/*
 * Keeps the spawned 3D tiles of an area's fortification buildings (wall, gate, keep, moat and
 * towers) in step with the area model. Start creates a container, subscribes to signals and then
 * dispatches an update request for the area. A model update rebuilds every tile, while a change to
 * one building either updates that building's tiles in place or respawns them. All tiles are held
 * per building token in one dictionary, which selection, faction changes and upgrade-arrow updates
 * walk through.
 */
using System.Collections.Generic;

using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.components.buildings.utils;
using com.elroria.warlands.gameplay.location.signals;
using com.elroria.warlands.gameplay.location.view.UI.progessStatus.vos;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.preferences.enums;

using com.elroria.warlands.gameplay.location.enums;

using UnityEngine;

using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.view.fortification
{
    public class FortificationGOManager : ALocationGOManager
    {
        #region Private vars

        /// <summary>
        /// One list of tile components per building token, added in the order of that building's
        /// TileVos so that UpdateTiles can pair entry i with tile i. Lists are cleared in place
        /// rather than removed, so a token stays as a key with an empty list after RemoveAllTiles.
        /// </summary>
        private readonly Dictionary<BuildingToken, List<BuildingInfoComponent>>
            spawnedGameObjects = new Dictionary<BuildingToken, List<BuildingInfoComponent>>();

        /// <summary>
        /// Parent transform for every spawned tile; it is created under this manager in Start.
        /// </summary>
        private Transform fortificationContainer;

        /// <summary>
        /// Refers to the same list object that is stored in spawnedGameObjects. Clearing or
        /// respawning that building's tiles therefore empties it in place, and the Count check in
        /// OnSetSelectedBuilding then skips deselection.
        /// </summary>
        private List<BuildingInfoComponent> selectedBuilding;

        #endregion

        #region MonoBehaviour methodes


        protected override void Start()
        {
            this.selectedBuilding = null;

            this.CreateFortificationContainer();
            // Listeners are attached before the dispatch. If the request raises one of the
            // subscribed signals straight away, its handler is already in place.
            this.AddListeners();

            EntryPoint.UpdateFortificationSignal.Dispatch(EntryPoint.AreaEntity, EntryPoint.AreaEntity);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            RemoveListeners();

            RemoveAllTiles();

            Destroy(fortificationContainer);
        }

        #endregion MonoBehaviour methodes

        #region Public methodes

        /// <summary>
        /// Returns null when no tiles were ever spawned for the token. Otherwise it returns the
        /// game object of the first tile in that building's list.
        /// </summary>
        public GameObject GetFirstFortificationGO(BuildingToken token)
        {
            GameObject go = null;

            List<BuildingInfoComponent> tileEntrys;
            if (this.spawnedGameObjects.TryGetValue(token, out tileEntrys))
            {
                go = tileEntrys[0].gameObject;
            }

            return go;
        }

        #endregion Public methodes

        #region Private methodes

        private void AddListeners()
        {
            EntryPoint.FortificationModelUpdatedSignal.AddListener(this.OnFortificationModelUpdated);
            EntryPoint.FortificationChangedSignal.AddListener(this.OnFortificationChanged);
            EntryPoint.SetSelectedBuildingSignal.AddListener(this.OnSetSelectedBuilding);
            EntryPoint.FactionChangeResponseSignal.AddListener(this.OnFactionChanged);
            EntryPoint.PlayerLeveledUpSignal.AddListener(this.OnPlayerLeveledUp);
            EntryPoint.ChangeOptionForUpgradeArrowsSignal.AddListener(this.OnChangeOptionForUpgradeArrows);
        }

        private void RemoveListeners()
        {
            EntryPoint.FortificationModelUpdatedSignal.RemoveListener(this.OnFortificationModelUpdated);
            EntryPoint.FortificationChangedSignal.RemoveListener(this.OnFortificationChanged);
            EntryPoint.SetSelectedBuildingSignal.RemoveListener(this.OnSetSelectedBuilding);
            EntryPoint.FactionChangeResponseSignal.RemoveListener(this.OnFactionChanged);
            EntryPoint.PlayerLeveledUpSignal.RemoveListener(this.OnPlayerLeveledUp);
            EntryPoint.ChangeOptionForUpgradeArrowsSignal.RemoveListener(this.OnChangeOptionForUpgradeArrows);
        }

        private void OnFortificationModelUpdated()
        {
            // Any model update discards every tile and spawns all fortification parts again.
            RebuildTiles();
        }

        private void OnFortificationChanged(BuildingToken token)
        {
            // Looks the building up in the current area by its token and hands it to UpdateTiles,
            // which chooses between an in-place update and a respawn.
            var fortificationBuilding = EntryPoint.AreaEntity.GetConstruction(token) as FortificationBuildingVO;

            UpdateTiles(fortificationBuilding);
        }

        private void OnSetSelectedBuilding(BuildingToken buildingToken)
        {
            // The previous building is deselected first. Selecting the building that is already
            // selected returns without changing anything.
            if (this.selectedBuilding != null && this.selectedBuilding.Count > 0)
            {
                if (this.selectedBuilding[0].BuildingToken == buildingToken)
                {
                    return;
                }

                for (int i = 0; i < this.selectedBuilding.Count; i++)
                {
                    this.selectedBuilding[i].IsSelected = false;
                }

                this.selectedBuilding = null;
            }

            // TryGetValue writes straight into the field and sets it to null when the token has no
            // tiles, so an unknown token leaves nothing selected.
            if (this.spawnedGameObjects.TryGetValue(buildingToken, out this.selectedBuilding))
            {
                for (int i = 0; i < this.selectedBuilding.Count; i++)
                {
                    this.selectedBuilding[i].IsSelected = true;
                }
            }
        }

        private void OnFactionChanged()
        {
            // The own faction's entity id is cast to FactionEnum and written to every spawned
            // tile, whatever building it belongs to.
            FactionEnum faction = (FactionEnum)EntryPoint.GameEntityModelReader.OwnFaction.GameEntityToken.EntityId;
            foreach (List<BuildingInfoComponent> components in this.spawnedGameObjects.Values)
            {
                for(int i = 0; i < components.Count; i++)
                {
                    components[i].Faction = faction;
                }
            }
        }

        public void OnPlayerLeveledUp()
        {
            this.UpdateUpgradeIndicators();
        }

        private void OnChangeOptionForUpgradeArrows()
        {
            // Upgrade arrows are only handled in the player's own area; UpdateUpgradeIndicators
            // checks this again.
            if (!EntryPoint.AreaEntity.IsOwnEntity)
                return;

            this.UpdateUpgradeIndicators();
        }


        private void RebuildTiles()
        {
            // Tiles of every building are destroyed first. SpawnTiles skips null parts, so an area
            // that has no moat, for example, simply gets no moat tiles.
            RemoveAllTiles();

            var area = EntryPoint.AreaEntity;

            // Passing isStart = true makes buildings that are under construction show the
            // scaffolding idle rather than constructing.
            SpawnTiles(area.WallVO, true);
            SpawnTiles(area.GateVO, true);
            SpawnTiles(area.KeepVO, true);
            SpawnTiles(area.MoatVO, true);

            var towers = area.Towers;
            foreach (FortificationBuildingVO tower in towers)
            {
                SpawnTiles(tower, true);
            }
        }

        private void RemoveAllTiles()
        {

            // Only the contents of the lists change, not the dictionary itself, so destroying
            // tiles while enumerating the keys is allowed.
            foreach (var buildingToken in this.spawnedGameObjects.Keys)
            {
                List<BuildingInfoComponent> go = this.spawnedGameObjects[buildingToken];
                for (int i = 0; i < go.Count; i++)
                {
                    Destroy(go[i].gameObject);
                }
                go.Clear();
            }
        }

        private void UpdateTiles(FortificationBuildingVO fortificationBuilding)
        {

            BuildingToken token = fortificationBuilding.Token;
            // A token that was never spawned goes through a full respawn with isStart false. So
            // does a tile count that differs from the model, for example 12 spawned tiles against
            // 14 tiles now.
            if (!this.spawnedGameObjects.ContainsKey(token) || this.spawnedGameObjects[token].Count != fortificationBuilding.TileVos.Count)
            {
                SpawnTiles(fortificationBuilding, false);
                return;
            }

            // In-place updates use Deconstructing instead of Hide, which lets already spawned tiles
            // take their scaffolding down differently from freshly spawned ones.
            ScaffholdingState scaffHoldingState = fortificationBuilding.IsUnderConstruction
                                                      ? ScaffholdingState.Constructing
                                                      : ScaffholdingState.Deconstructing;

            List<BuildingInfoComponent> components = this.spawnedGameObjects[token];

            List<FortificationTileVO> tileVos = fortificationBuilding.TileVos;

            bool showUpgradeIndicator = this.ShouldShowUpgradeIndicator(fortificationBuilding);
            int assetLevel = fortificationBuilding.AssetLevel;
            for (int i = 0; i < tileVos.Count; i++)
            {
                FortificationTileVO tileVo = tileVos[i];
                BuildingInfoComponent go = components[i];
                // Reuses the existing component and sets it up with the asset id for this tile's
                // type at the building's current asset level.
                go.Setup(EntryPoint.BuildingDataProvider.GetBuilding3DAssetId(tileVo.Type.ToAssetName(), assetLevel), true);
                go.ScaffholdingState = scaffHoldingState;
                go.IsBurning = fortificationBuilding.IsDamaged;
                // Effects stay off for as long as the building is under construction.
                go.ForceFxOff = fortificationBuilding.IsUnderConstruction;
                go.ShowUpgradeIndicator = showUpgradeIndicator;
            }
            // This point is reached only when the counts match, so the check is false only for a
            // building that has no tiles.
            if (components.Count > 0)
            {
                this.CreateProgressStatusUI(fortificationBuilding);
            }
        }

        private void SpawnTiles(FortificationBuildingVO fortificationBuilding, bool isStart)
        {
            if (fortificationBuilding != null)
            {
                // A building under construction gets Idle on its first spawn and Constructing
                // otherwise, while finished buildings get Hide. For example, a wall being built
                // gets Idle from RebuildTiles but Constructing from UpdateTiles.
                ScaffholdingState scaffHoldingState = fortificationBuilding.IsUnderConstruction
                                                          ? isStart ? ScaffholdingState.Idle : ScaffholdingState.Constructing
                                                          : ScaffholdingState.Hide;


                BuildingToken token = fortificationBuilding.Token;
                if (!this.spawnedGameObjects.ContainsKey(token))
                {
                    this.spawnedGameObjects[token] = new List<BuildingInfoComponent>();
                }
                else
                {
                    // An existing list is emptied in place, which keeps the same list object that
                    // selectedBuilding may hold.
                    List<BuildingInfoComponent> go = this.spawnedGameObjects[token];
                    for (int i = 0; i < go.Count; i++)
                    {
                        Destroy(go[i].gameObject);
                    }

                    go.Clear();
                }

                List<BuildingInfoComponent> components = this.spawnedGameObjects[token];
                bool showUpgradeIndicator = this.ShouldShowUpgradeIndicator(fortificationBuilding);
                int assetLevel = fortificationBuilding.AssetLevel;
                BuildingToken buildingToken = fortificationBuilding.Token;

                List<FortificationTileVO> tileVos = fortificationBuilding.TileVos;
                for (int i = 0; i < tileVos.Count; i++)
                {
                    FortificationTileVO tileVo = tileVos[i];
                    // Tiles whose asset lookup returns null are skipped, which leaves fewer
                    // components than TileVos. The next UpdateTiles for this building then sees a
                    // count mismatch and respawns.
                    BuildingInfoComponent go = EntryPoint.BuildingDataProvider.GetBuilding3DAsset(tileVo.Type.ToAssetName(), assetLevel);
                    if (go != null)
                    {
                        Transform tileTransform = go.transform;
                        go.BuildingToken = buildingToken;
                        go.ScaffholdingState = scaffHoldingState;
                        // Effects are forced off whenever scaffolding is visible, which means in
                        // the Idle and Constructing states.
                        go.ForceFxOff = scaffHoldingState != ScaffholdingState.Hide;
                        go.IsBurning = fortificationBuilding.IsDamaged;
                        go.IsMoveable = fortificationBuilding.IsMoveable;
                        go.Faction = EntryPoint.CurrentFaction();
                        go.ShowUpgradeIndicator = showUpgradeIndicator;

                        // add to spawned list
                        components.Add(go);

                        tileTransform.SetParent(fortificationContainer);
                        // The tile is placed at its shifted grid position, converted to world
                        // space.
                        tileTransform.position = tileVo.Position.GridToWorldPosition();

                        continue;
                    }
                }

                // The progress bar is only considered when at least one tile was spawned.
                if (components.Count > 0)
                {
                    this.CreateProgressStatusUI(fortificationBuilding);
                }
            }
        }

        private void CreateProgressStatusUI(BuildingVO vo)
        {
            // add reasource prodution status bar above the building
            if (vo.IsUnderConstruction && EntryPoint.GameEntityModelReader.ActiveArea.IsOwnEntity)
            {
                // The bar is anchored at the building's coordinates, not at any single tile.
                Vector3 position = vo.Coordinates.GridToWorldPosition();

                //this is a lable not a panel so ClosePanelSignal should clean up the creation
                var screenId = new ScreenIdentifier("LocationProductionBarPanel", "Default");
                //a building preview should only have one production bar
                EntryPoint.ClosePanelSignal.Dispatch(screenId);

                var propertyVO = new LocationProductionBarPanelPropertyVO
                {
                    BuildingToken =  vo.Token,
                    TargetPosition = position
                };

                EntryPoint.OpenPanelSignal.Dispatch(new OpenPanelVO(screenId, propertyVO,
                                                                    PanelLayerEnum.WorldAnchoredPanels));
            }
        }

        private void CreateFortificationContainer()
        {
            // The new named object is parented under this manager, so it moves with the manager's
            // transform.
            fortificationContainer = new GameObject("Fortification").transform;
            fortificationContainer.SetParent(transform);
        }

        private bool ShouldShowUpgradeIndicator(BuildingVO buildingVO)
        {
            // A missing preference counts as enabled; only a stored value of 0 turns the arrows
            // off.
            if (EntryPoint.AccountPrefsController.HasZoneKey(PreferenceKey.UpgradeArrowsInLocation) &&
            EntryPoint.AccountPrefsController.GetZoneInt(PreferenceKey.UpgradeArrowsInLocation) == 0)
                return false;

            //no indicator for buildings under construction or other players buildings
            if (buildingVO.BuildingStatus != BuildingStatus.Ready || !EntryPoint.AreaEntity.IsOwnEntity)
                return false;

            // For example, a required level of 5 shows the arrow for a player at level 5 or higher
            // and hides it at level 4.
            int reqLvl = EntryPoint.BalancingXmlModel.GetReqUpgradeBuildingLevel(buildingVO.XmlNode);
            //there is no next level then false
            if (reqLvl <= -1)
                return false;

            //if the player level is higher or equal to the required level, the player can upgrade this building currently
            return (reqLvl <= EntryPoint.GameEntityModelReader.OwnPlayer.GetLevel());
        }

        /// <summary>
        /// Applies the same rule as ShouldShowUpgradeIndicator to every spawned building, reading
        /// the preference and the player level only once. Here the building is looked up in
        /// BuildingModel rather than in the area.
        /// </summary>
        private void UpdateUpgradeIndicators()
        {
            if (!EntryPoint.AreaEntity.IsOwnEntity)
                return;
            
            // This is true unless the preference is stored as 0, which matches the first check in
            // ShouldShowUpgradeIndicator.
            var useIndicator = !EntryPoint.AccountPrefsController.HasZoneKey(PreferenceKey.UpgradeArrowsInLocation) ||
                               EntryPoint.AccountPrefsController.GetZoneInt(PreferenceKey.UpgradeArrowsInLocation) != 0;
            var playerLevel = EntryPoint.GameEntityModelReader.OwnPlayer.GetLevel();
            
            foreach (var buildingGO in this.spawnedGameObjects)
            {
                var showIndicator = false;
                if (useIndicator)
                {
                    var buildingVO = EntryPoint.BuildingModel.GetConstruction(buildingGO.Key);
                
                    //no indicator for buildings under construction or other players buildings
                    if (buildingVO.BuildingStatus == BuildingStatus.Ready)
                    {
                        var reqLvl = EntryPoint.BalancingXmlModel.GetReqUpgradeBuildingLevel(buildingVO.XmlNode);
                        //there is no next level then display no indicator
                        //if the player level is higher or equal to the required level, the player can upgrade this building currently
                        showIndicator = reqLvl > -1 && reqLvl <= playerLevel;
                    }
                }
                // Every tile is written, so when the preference is off all arrows are cleared.
                foreach (var info in buildingGO.Value)
                {
                    info.ShowUpgradeIndicator = showIndicator;
                }
            }
        }
        #endregion Private methodes
    }
    
}
