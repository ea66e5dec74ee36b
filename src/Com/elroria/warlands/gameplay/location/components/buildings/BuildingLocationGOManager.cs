/*
 * Keeps one 3D object per building and decoration of the active area, keyed by construction ID,
 * and keeps those objects in step with the building model. Start creates objects for the existing
 * constructions. When the area is the player's own, it also subscribes to signals for placement,
 * change, move, completion, selection, visibility, faction and upgrade-arrow settings; OnDestroy
 * removes them. CreateBuilding sets up scaffolding, burning, faction and upgrade-arrow state and
 * attaches a carving nav-mesh obstacle child. ChangeBuilding refreshes the same state in place or
 * deletes the object on demolition. Both open a world-anchored progress bar for the player's own
 * constructions in progress.
 */
using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.location.components.buildings.utils;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.view.UI.progessStatus.vos;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.location;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.location.components.buildings
{
    public class BuildingLocationGOManager : ALocationGOManager
    {
        /// <summary>
        /// Awake falls back to the global configuration when this is left unassigned in the
        /// inspector.
        /// </summary>
        [SerializeField]
        private LocationViewConfiguration locationViewConfiguration;

        /// <summary>
        /// Gates both the finish effect and the placed effect; Start overwrites the inspector value
        /// with the configuration's setting.
        /// </summary>
        [SerializeField]
        private bool constructionFinishedEffectOn;

        /// <summary>
        /// Construction ID to its spawned object; the indexer in CreateBuilding overwrites an entry
        /// with the same ID, and DestroyBuilding removes entries on demolition.
        /// </summary>
        private Dictionary<int, BuildingInfoComponent> buildingGOs;

        /// <summary>
        /// The one building currently flagged as selected, or null.
        /// </summary>
        private BuildingInfoComponent selectedBuilding;

        /// <summary>
        /// Faction given to each newly created building; OnFactionChanged updates it.
        /// </summary>
        private FactionEnum currentFaction;


        protected override void Awake()
        {
            base.Awake();
            if (locationViewConfiguration == null)
            {
                locationViewConfiguration = GameConfigurations.Instance.LocationViewConfiguration;
            }
            buildingGOs = new Dictionary<int, BuildingInfoComponent>();
        }

        protected override void Start()
        {
            base.Start();
            currentFaction = EntryPoint.CurrentFaction();
            // Both passes pass isStart true, so constructions that are unfinished at load show
            // idle scaffolding instead of playing the construct animation.
            foreach (var building in ((IAreaEntity)EntryPoint.BuildingModel).GetConstructions(ConstructionType.Building))
            {
                CreateBuilding(building, true);
            }
            foreach (var decoration in ((IAreaEntity)EntryPoint.BuildingModel).GetConstructions(ConstructionType.Decoration))
            {
                CreateBuilding(decoration, true);
            }
            // Listeners are added only in the player's own area, so a visited area keeps the state
            // it had at Start.
            if (EntryPoint.GameEntityModelReader.ActiveArea.IsOwnEntity)
            {
                AddListeners();
            }
            selectedBuilding = null;
            constructionFinishedEffectOn = locationViewConfiguration.BuildingFinishEffectOn;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            RemoveListeners();
        }

        private void AddListeners()
        {
            EntryPoint.ShowGridSignal.AddListener(OnShowGrid);
            EntryPoint.BuildingPlacedSignal.AddListener(OnBuildingPlaced);
            EntryPoint.BuildingChangedSignal.AddListener(ChangeBuilding);
            EntryPoint.SetBuildingVisibilitySignal.AddListener(SetBuildingVisibility);
            EntryPoint.ConstructionFinishedSignal.AddListener(OnConstructionFinished);
            EntryPoint.SetSelectedBuildingSignal.AddListener(OnSetSelectedBuildingSignal);
            EntryPoint.FactionChangeResponseSignal.AddListener(OnFactionChanged);
            EntryPoint.GetBuildingGOsByXmlNameSignal.AddListener(OnBuildingGOByXmlRequest);
            EntryPoint.BuildingMovedSignal.AddListener(OnBuildingMoved);
            EntryPoint.PlayerLeveledUpSignal.AddListener(OnPlayerLeveledUp);
            EntryPoint.ChangeOptionForUpgradeArrowsSignal.AddListener(OnChangeOptionForUpgradeArrows);
        }

        private void RemoveListeners()
        {
            EntryPoint.ShowGridSignal.RemoveListener(OnShowGrid);
            EntryPoint.BuildingPlacedSignal.RemoveListener(OnBuildingPlaced);
            EntryPoint.BuildingChangedSignal.RemoveListener(ChangeBuilding);
            EntryPoint.SetBuildingVisibilitySignal.RemoveListener(SetBuildingVisibility);
            EntryPoint.ConstructionFinishedSignal.RemoveListener(OnConstructionFinished);
            EntryPoint.SetSelectedBuildingSignal.RemoveListener(OnSetSelectedBuildingSignal);
            EntryPoint.FactionChangeResponseSignal.RemoveListener(OnFactionChanged);
            EntryPoint.GetBuildingGOsByXmlNameSignal.RemoveListener(OnBuildingGOByXmlRequest);
            EntryPoint.BuildingMovedSignal.RemoveListener(OnBuildingMoved);
            EntryPoint.PlayerLeveledUpSignal.RemoveListener(OnPlayerLeveledUp);
            EntryPoint.ChangeOptionForUpgradeArrowsSignal.RemoveListener(OnChangeOptionForUpgradeArrows);
        }

        private void OnFactionChanged()
        {
            // The faction is the own faction entity's ID cast to the enum.
            FactionEnum faction = (FactionEnum)(int)EntryPoint.GameEntityModelReader.OwnFaction.GameEntityToken.EntityId;
            foreach (BuildingInfoComponent value in buildingGOs.Values)
            {
                value.Faction = faction;
            }
            currentFaction = faction;
        }

        private void OnSetSelectedBuildingSignal(BuildingToken buildingToken)
        {
            if (selectedBuilding != null)
            {
                // Selecting the token that is already selected changes nothing.
                if (selectedBuilding.BuildingToken == buildingToken)
                {
                    return;
                }
                selectedBuilding.IsSelected = false;
                selectedBuilding = null;
            }
            // Other construction types only clear the previous selection. A failed lookup leaves
            // selectedBuilding null through the out parameter, so nothing stays selected.
            if (buildingToken.ConstructionType == ConstructionType.Building || buildingToken.ConstructionType == ConstructionType.Decoration)
            {
                if (buildingGOs.TryGetValue(buildingToken.ID, out selectedBuilding))
                {
                    selectedBuilding.IsSelected = true;
                }
            }
        }

        private void OnConstructionFinished(BuildingToken token)
        {
            if (constructionFinishedEffectOn)
            {
                SpawnEffect(token, locationViewConfiguration.BuildingFinishEffect);
            }
        }

        private void OnBuildingMoved(BuildingToken token)
        {
            if (constructionFinishedEffectOn)
            {
                SpawnEffect(token, locationViewConfiguration.BuildingPlacedEffect);
            }
        }

        private void SpawnEffect(BuildingToken buildingToken, string assetId)
        {
            // Effects play only for objects this manager spawned; the model is also checked
            // because the construction may no longer exist.
            if (buildingGOs.ContainsKey(buildingToken.ID))
            {
                BuildingVO construction = EntryPoint.AreaEntity.GetConstruction(buildingToken);
                if (construction == null)
                {
                    return;
                }
                // Spawns at the footprint's middle, coordinates plus half the size; coordinates
                // (10,4) with size (4,2) give cell (12,5).
                IntVector2 spawnPositon = construction.Coordinates + construction.Size / 2;
                // The instance is created in the asset callback, so the effect can appear after
                // this method returns, and it is not parented to the building.
                AssetProvider.Instance.GetAsset<GameObject>(assetId, delegate (GameObject effectPrefab)
                {
                    Object.Instantiate(effectPrefab, CoordinatesHelper.GridToWorldPosition(spawnPositon), effectPrefab.transform.rotation);
                });
            }
        }

        private void SetBuildingVisibility(int buildingId, bool visible)
        {
            if (buildingGOs.TryGetValue(buildingId, out var value))
            {
                value.gameObject.SetActive(visible);
                // The bar follows the visibility of whichever building changed, but it is always
                // the bar for the area's building under construction.
                if (EntryPoint.GameEntityModelReader.ActiveArea.IsOwnEntity)
                {
                    HandleProgressUIVisibility(visible);
                }
            }
        }

        private void ChangeBuilding(BuildingToken buildingToken)
        {
            BuildingVO construction = EntryPoint.AreaEntity.GetConstruction(buildingToken);
            if (construction == null)
            {
                return;
            }
            // Demolished constructions lose their object. Any other status updates the existing
            // object in place, or creates one if none exists yet.
            if (construction.BuildingStatus != BuildingStatus.Demolished)
            {
                BuildingInfoComponent value;
                if (buildingGOs.TryGetValue(buildingToken.ID, out value))
                {
                    // Setup gets the asset ID for the current name and asset level, so a change of
                    // asset level swaps the model on the same object.
                    value.Setup(EntryPoint.BuildingDataProvider.GetBuilding3DAssetId(construction.Name, construction.AssetLevel), true);
                    value.IsBurning = construction.IsDamaged;
                    // A finished construction gets Deconstructing here, not Hide as in
                    // CreateBuilding, so leftover scaffolding animates away.
                    value.ScaffholdingState = (construction.IsUnderConstruction ? ScaffholdingState.Constructing : ScaffholdingState.Deconstructing);
                    value.ForceFxOff = construction.IsUnderConstruction;
                    value.transform.position = CoordinatesHelper.GridToWorldPosition(construction.Coordinates);
                    value.ShowUpgradeIndicator = ShouldShowUpgradeIndicator(construction);
                    if (construction.IsUnderConstruction && EntryPoint.GameEntityModelReader.ActiveArea.IsOwnEntity)
                    {
                        CreateProgressStatusUI(construction);
                    }
                }
                else
                {
                    // Created with isStart false, so a construction that appears after Start plays
                    // the construct animation.
                    CreateBuilding(construction, false);
                }
            }
            else
            {
                DestroyBuilding(construction);
            }
        }

        private void OnBuildingPlaced(BuildingVO building)
        {
            CreateBuilding(building, false);
            buildingGOs[building.ID].transform.position = CoordinatesHelper.GridToWorldPosition(building.Coordinates);
        }

        private void OnShowGrid(bool show)
        {
            foreach (BuildingInfoComponent value in buildingGOs.Values)
            {
                // Ground shadows are shown only while the placement grid is shown.
                value.ShowGroundShadow = show;
            }
        }

        private void OnPlayerLeveledUp()
        {
            if (EntryPoint.AreaEntity.IsOwnEntity)
            {
                UpdateUpgradeIndicators();
            }
        }

        private void OnChangeOptionForUpgradeArrows()
        {
            if (EntryPoint.AreaEntity.IsOwnEntity)
            {
                UpdateUpgradeIndicators();
            }
        }

        private void CreateBuilding(BuildingVO vo, bool isStart)
        {
            // Under construction at startup gives Idle, under construction later gives
            // Constructing, and anything else gives Hide.
            ScaffholdingState scaffholdingState = (vo.IsUnderConstruction ? (isStart ? ScaffholdingState.Idle : ScaffholdingState.Constructing) : ScaffholdingState.Hide);
            // The last argument requests the in-progress variant of the asset when the status is
            // BuildInProgress.
            BuildingInfoComponent building3DAsset = EntryPoint.BuildingDataProvider.GetBuilding3DAsset(vo.Name, vo.AssetLevel, vo.BuildingStatus == BuildingStatus.BuildInProgress);
            Transform transform = building3DAsset.transform;
            buildingGOs[vo.ID] = building3DAsset;
            transform.SetParent(base.transform);
            transform.position = CoordinatesHelper.GridToWorldPosition(vo.Coordinates);
            AddNavMeshObstacle(vo, building3DAsset.gameObject);
            building3DAsset.BuildingToken = vo.Token;
            building3DAsset.ScaffholdingState = scaffholdingState;
            building3DAsset.IsBurning = vo.IsDamaged;
            building3DAsset.IsMoveable = vo.IsMoveable;
            building3DAsset.Faction = currentFaction;
            // Effects are forced off whenever any scaffolding is visible.
            building3DAsset.ForceFxOff = scaffholdingState != ScaffholdingState.Hide;
            building3DAsset.ShowUpgradeIndicator = ShouldShowUpgradeIndicator(vo);
            if (vo.IsUnderConstruction && EntryPoint.GameEntityModelReader.ActiveArea.IsOwnEntity)
            {
                CreateProgressStatusUI(vo);
            }
        }

        private void DestroyBuilding(BuildingVO vo)
        {
            BuildingInfoComponent value;
            if (buildingGOs.TryGetValue(vo.ID, out value))
            {
                // Object.Destroy takes effect at the end of the frame, but the entry is removed at
                // once, so lookups stop finding the building immediately.
                Object.Destroy(value.gameObject);
                buildingGOs.Remove(vo.ID);
            }
        }

        /// <summary>
        /// Returns null for IDs that have no spawned object.
        /// </summary>
        public GameObject GetBuildingToId(int id)
        {
            if (buildingGOs.TryGetValue(id, out var value))
            {
                return value.gameObject;
            }
            return null;
        }

        /// <summary>
        /// Answers the request synchronously through the callback.
        /// </summary>
        private void OnBuildingGOByXmlRequest(string xmlName, GetBuildingGOsByXmlNameCallback callback)
        {
            callback(GetBuildingGOsByXmlName(xmlName));
        }

        /// <summary>
        /// Linear scan over all spawned objects; returns an empty list when no name matches.
        /// </summary>
        public List<GameObject> GetBuildingGOsByXmlName(string xmlName)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (KeyValuePair<int, BuildingInfoComponent> buildingGO in buildingGOs)
            {
                if (buildingGO.Value.XmlItemName.Equals(xmlName))
                {
                    list.Add(buildingGO.Value.gameObject);
                }
            }
            return list;
        }

        private void AddNavMeshObstacle(BuildingVO vo, GameObject go)
        {
            // The obstacle is a separate child with identity local rotation, so it turns with the
            // building and scaling it leaves the building mesh alone.
            Transform target = CreateObstacle(go);
            CreateNavMeshObstacle(target);
            target.localScale = GetCalculatedObstacleScale(vo);
            target.localPosition = GetLocalPositionForObstacle(vo);
        }

        private Transform CreateObstacle(GameObject go)
        {
            GameObject obj = new GameObject("BuildingObstacle");
            Transform transform = obj.transform;
            transform.SetParent(go.transform);
            transform.localRotation = Quaternion.identity;
            return transform;
        }

        private void CreateNavMeshObstacle(Transform target)
        {
            // With carveOnlyStationary set, the obstacle cuts the nav mesh only while it is not
            // moving.
            NavMeshObstacle navMeshObstacle = target.gameObject.AddComponent<NavMeshObstacle>();
            navMeshObstacle.carving = true;
            navMeshObstacle.carveOnlyStationary = true;
        }

        private Vector3 GetCalculatedObstacleScale(BuildingVO vo)
        {
            // The footprint less three cells on each axis, times the grid constant: size (6,5)
            // with GridConst 2 gives (6, ObstacleHeight, 4).
            IntVector2 intVector = vo.Size - IntVector2.one * 3;
            return new Vector3((float)locationViewConfiguration.GridConst * (float)intVector.x, locationViewConfiguration.ObstacleHeight, (float)locationViewConfiguration.GridConst * (float)intVector.y);
        }

        private Vector3 GetLocalPositionForObstacle(BuildingVO vo)
        {
            Vector3 zero = Vector3.zero;
            // Shifts the obstacle by half the footprint less half a cell, along +x and -z: size
            // (4,6) with GridConst 1 gives x = 2 - 0.5 = 1.5 and z = -3 + 0.5 = -2.5.
            zero.x = (float)vo.Size.x / 2f * (float)locationViewConfiguration.GridConst - (float)locationViewConfiguration.GridConst / 2f;
            zero.z = (float)vo.Size.y / 2f * (0f - (float)locationViewConfiguration.GridConst) + (float)locationViewConfiguration.GridConst / 2f;
            return zero;
        }

        private void CreateProgressStatusUI(BuildingVO vo)
        {
            // One progress bar panel lives under a fixed identifier; closing it first means
            // opening a bar for another building replaces the one already shown.
            ScreenIdentifier identifier = new ScreenIdentifier("LocationProductionBarPanel", "Default");
            EntryPoint.ClosePanelSignal.Dispatch(identifier);
            // The bar anchors at the footprint's middle cell, the same point SpawnEffect uses.
            LocationProductionBarPanelPropertyVO parameterVO = new LocationProductionBarPanelPropertyVO
            {
                BuildingToken = vo.Token,
                TargetPosition = CoordinatesHelper.GridToWorldPosition(vo.Coordinates + vo.Size / 2)
            };
            EntryPoint.OpenPanelSignal.Dispatch(new OpenPanelVO(identifier, parameterVO, PanelLayerEnum.WorldAnchoredPanels));
        }

        private void HandleProgressUIVisibility(bool visible)
        {
            BuildingVO buildingUnderConstruction = EntryPoint.AreaEntity.GetBuildingUnderConstruction();
            // Fortifications never get this bar, and nothing happens when no construction is in
            // progress.
            if (buildingUnderConstruction != null && !ConstructionTypeMapper.IsFortification(buildingUnderConstruction.XmlNode))
            {
                if (visible)
                {
                    CreateProgressStatusUI(buildingUnderConstruction);
                }
                else
                {
                    EntryPoint.ClosePanelSignal.Dispatch(new ScreenIdentifier("LocationProductionBarPanel", "Default"));
                }
            }
        }

        	private void UpdateUpgradeIndicators()
        	{
        		// The same check keeps foreign areas free of arrows even when this is called
        		// directly.
        		if (!EntryPoint.AreaEntity.IsOwnEntity) return;
        		
        		// Arrows are off only when the preference exists and equals 0; a missing key
        		// leaves them on.
        		bool option = EntryPoint.AccountPrefsController.HasZoneKey(PreferenceKey.UpgradeArrowsInLocation) && EntryPoint.AccountPrefsController.GetZoneInt(PreferenceKey.UpgradeArrowsInLocation) == 0;
        		
        		int playerLevel = EntryPoint.GameEntityModelReader.OwnPlayer.GetLevel();
        		foreach (BuildingInfoComponent building3DAsset in buildingGOs.Values)
        		{
        			bool upgradableSoon = false;
        			if (!option)
        			{
        				BuildingVO construction = ((IAreaEntity)EntryPoint.BuildingModel).GetConstruction(building3DAsset.BuildingToken);
        				// Only buildings that are ready (no job running) can show an arrow.
        				if (construction.BuildingStatus == BuildingStatus.Ready)
        				{
        					int reqUpgradeBuildingLevel = EntryPoint.BalancingXmlModel.GetReqUpgradeBuildingLevel(construction.XmlNode);
        					// A requirement of -1 never shows an arrow. Otherwise the arrow shows
        					// once the player reaches the level: a requirement of 12 shows at
        					// level 12 or 15 but not at 10.
        					upgradableSoon = reqUpgradeBuildingLevel > -1 && reqUpgradeBuildingLevel <= playerLevel;
        				}
        			}
        
        			building3DAsset.ShowUpgradeIndicator = upgradableSoon;
        		}
        	}
        
        	/// <summary>
        	/// Applies the same rule as UpdateUpgradeIndicators to a single building, for objects
        	/// being created or changed.
        	/// </summary>
        	private bool ShouldShowUpgradeIndicator(BuildingVO buildingVO)
        	{
        		if (EntryPoint.AccountPrefsController.HasZoneKey(PreferenceKey.UpgradeArrowsInLocation) && EntryPoint.AccountPrefsController.GetZoneInt(PreferenceKey.UpgradeArrowsInLocation) == 0)
        			return false;
        		if (buildingVO.BuildingStatus != BuildingStatus.Ready || !EntryPoint.AreaEntity.IsOwnEntity)
        			return false;
        		int reqUpgradeBuildingLevel = EntryPoint.BalancingXmlModel.GetReqUpgradeBuildingLevel(buildingVO.XmlNode);
        		return reqUpgradeBuildingLevel > -1 && reqUpgradeBuildingLevel <= EntryPoint.GameEntityModelReader.OwnPlayer.GetLevel();
        	}
    }
}
