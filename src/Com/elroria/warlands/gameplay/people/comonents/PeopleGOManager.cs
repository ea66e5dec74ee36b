/*
 * Runs the ambient citizens of the location view and the navigation walls they walk around. Start
 * loads citizen prefabs asynchronously, and OnLoadingComplete builds one pool per loaded prefab,
 * grouped by people type. From then on, Update advances every active citizen each frame and spawns
 * new ones on a random timer while the count stays within the calculator's allowance. The
 * configuration and grid signals toggle spawning, and switching it off sends every active citizen
 * back to its pool. Fortification updates rebuild carving NavMesh obstacles between the corner
 * towers, leaving an opening at the gate.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.components;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.location.view.castleview.factories.tilevo;
using com.elroria.warlands.gameplay.location.view.castleview.modifiers;
using com.elroria.warlands.gameplay.people.components;
using com.elroria.warlands.gameplay.people.enums;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using Random = UnityEngine.Random;

namespace com.elroria.warlands.gameplay.people.comonents
{
	public class PeopleGOManager : ALocationGOManager
	{
		/// <summary>
		/// Bounds in seconds of the random delay between spawn attempts, passed to Random.Range in
		/// ResetSpawnTimer.
		/// </summary>
		public float MinWait = 0.3f;
		public float MaxWait = 0.8f;

		private LocationViewConfiguration locationViewConfiguration;
		/// <summary>
		/// Citizens currently taken out of a pool; an entry is added in SpawnCitizen and removed
		/// only in ReturnCitizenToPool.
		/// </summary>
		private readonly List<Citizen> activeCitizen = new List<Citizen>();
		/// <summary>
		/// Stays null until prefab loading completes; the array position of a pool is the PoolIndex
		/// stored on each citizen it produces.
		/// </summary>
		private Dictionary<PeopleType, PoolComponent[]> poolDictionary;
		private BuildingRelatedRouteProvider routeProvider;
		private CitizenAmountCalculator spawnSelector;
		private Transform obstacleParent;
		private List<GameObject> wallObstacles;
		private bool isSpawnAllowed;
		/// <summary>
		/// Starts at zero, so the first spawn happens on the first frame in which spawning is
		/// allowed and below the cap.
		/// </summary>
		private float spawnTimer;
		/// <summary>
		/// Pivot that ClockwiseComparer sorts the wall corners around.
		/// </summary>
		private readonly IntVector2 TowerSortOrigin = new IntVector2(10, 10);

		private CitizenPrefabProvider provider;

		/// <summary>
		/// Spawning begins allowed here without reading CitizensEnabled; only the configuration or
		/// grid signals can switch it off later.
		/// </summary>
		protected override void Start()
		{
			base.Start();
			isSpawnAllowed = true;
			routeProvider = new BuildingRelatedRouteProvider(this);
			spawnSelector = new CitizenAmountCalculator(this);
			locationViewConfiguration = GameConfigurations.Instance.LocationViewConfiguration;
			AddListeners();
			var parentObject = new GameObject("WallObstacle Parent");
			obstacleParent = parentObject.transform;
			obstacleParent.SetParent(this.transform);
			wallObstacles = new List<GameObject>();
			// Runs last and only starts loading, so the pools appear on a later callback.
			InitPool();
		}

		public void Update()
		{
			// Nothing runs until the pools exist, otherwise SpawnCitizen would index a null
			// dictionary.
			if (poolDictionary == null)
				return;
			// Iterating backwards keeps the loop valid if an entry is removed from the list during
			// its own update.
			for (int index = activeCitizen.Count - 1; index >= 0; index--)
			{
				activeCitizen[index].UpdateCitizen();
			}
			// The comparison is <=, so with an allowance of 3 and 3 active a fourth still spawns;
			// the timer only counts down while this holds.
			if (isSpawnAllowed && activeCitizen.Count <= spawnSelector.AllowedSpawnAmount)
			{
				spawnTimer -= Time.deltaTime;
				if (spawnTimer < 0)
				{
					SpawnCitizen();
					ResetSpawnTimer();
				}
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			RemoveListeners();
			// If loading never finished, the list is empty and no pool lookup happens.
			ClearAllActiveCitizen();
			routeProvider.Dispose();
			spawnSelector.Dispose();
			ClearWallObstacles();
			provider.LoadingComplete -= OnLoadingComplete;
		}

		private void AddListeners()
		{
			EntryPoint.FortificationModelUpdatedSignal.AddListener(OnFortificationModelUpdated);
			EntryPoint.ShowGridSignal.AddListener(OnShowGridSignal);
			EntryPoint.LocationViewConfigurationChangedSignal.AddListener(OnConfigurationChange);
		}
		
		private void RemoveListeners()
		{
			EntryPoint.FortificationModelUpdatedSignal.RemoveListener(OnFortificationModelUpdated);
			EntryPoint.ShowGridSignal.RemoveListener(OnShowGridSignal);
			EntryPoint.LocationViewConfigurationChangedSignal.RemoveListener(OnConfigurationChange);
		}

		private void OnConfigurationChange()
		{
			// Re-reads the flag without considering the grid, so a configuration change can
			// re-enable spawning while the grid is shown.
			isSpawnAllowed = locationViewConfiguration.CitizensEnabled;
			if (!isSpawnAllowed)
				ClearAllActiveCitizen();
		}

		private void OnShowGridSignal(bool enable)
		{
			// A visible grid suppresses citizens even when they are enabled in the configuration.
			isSpawnAllowed = locationViewConfiguration.CitizensEnabled && !enable;
			if (!isSpawnAllowed)
				ClearAllActiveCitizen();
		}

		private void OnFortificationModelUpdated()
		{
			UpdateWallobstacles();
		}

		private void InitPool()
		{
			// Makes Update idle until OnLoadingComplete builds the new dictionary.
			poolDictionary = null;
			provider = new CitizenPrefabProvider();
			provider.LoadingComplete += OnLoadingComplete;
			provider.LoadAssets();
		}

		private void OnLoadingComplete(Dictionary<PeopleType, List<GameObject>> t)
		{
			poolDictionary = new Dictionary<PeopleType, PoolComponent[]>();
			foreach (PeopleType type in t.Keys)
			{
				var loadedAssets = t[type];
				var pools = new PoolComponent[t[type].Count];
				for (int index = 0; index < pools.Length; index++)
				{
					// For example, the second prefab of a type X is pooled as "Citizen X, pool 1".
					var poolName = string.Format("Citizen {0}, pool {1}", type, index);
					pools[index] = PoolComponent.CreatePool(poolName, loadedAssets[index], this.transform);
				}
				poolDictionary.Add(type, pools);
			}
		}

		private void ResetSpawnTimer()
		{
			spawnTimer = Random.Range(MinWait, MaxWait);
		}

		private void ClearAllActiveCitizen()
		{
			// Terminates only because ReturnCitizenToPool removes the citizen at index 0 on each
			// pass.
			while (activeCitizen.Count > 0)
			{
				ReturnCitizenToPool(activeCitizen[0]);
			}
		}

		/// <summary>
		/// The pool is found from the Type and PoolIndex set at spawn, and the calculator is told
		/// so that its per-type counts stay in step with the list.
		/// </summary>
		public void ReturnCitizenToPool(Citizen citizen)
		{
			citizen.Stop();
			activeCitizen.Remove(citizen);
			poolDictionary[citizen.Type][citizen.PoolIndex].SetIntoPool(citizen.gameObject);
			spawnSelector.CitizenHasReturned(citizen.Type);
		}

		private void SpawnCitizen()
		{
			var nextSpawnType = spawnSelector.SelectSpawnType();
			// None means the calculator picked no type, so nothing spawns this time.
			if (nextSpawnType == PeopleType.None)
				return;
			var pools = poolDictionary[nextSpawnType];
			if (pools.Length == 0)
				return;
			// The integer overload of Random.Range excludes its maximum, so three prefabs give an
			// index of 0, 1 or 2.
			var poolIndex = pools.Length > 1 ? Random.Range(0, pools.Length) : 0;
			var spawnedCitizen = pools[poolIndex].GetFromPool();
			var citizen = spawnedCitizen.GetComponent<Citizen>();
			citizen.Type = nextSpawnType;
			citizen.PoolIndex = poolIndex;
			citizen.Init(this);
			citizen.Spawn(routeProvider.CreateCitizenRoute(nextSpawnType));
			// The citizen is listed before StartRoute so that ReturnCitizenToPool can remove it
			// again when the route cannot start.
			activeCitizen.Add(citizen);
			bool couldStartRoute = citizen.StartRoute();
			if (!couldStartRoute)
				ReturnCitizenToPool(citizen);
		}

		/// <summary>
		/// Corner towers and the extra point (-1,-1) form a ring sorted clockwise around
		/// TowerSortOrigin. Each corner is joined to the next, and the last wraps around to the
		/// first.
		/// </summary>
		private void UpdateWallobstacles()
		{
			ClearWallObstacles();
			List<FortificationBuildingVO> towers = EntryPoint.FortificationModel.Towers;
			List<IntVector2> corners = new List<IntVector2>(towers.Count); //we dont know how many corners will be there (around) 
			foreach (FortificationBuildingVO towerVO in towers)
			{
				FortificationTileVO mainTile = towerVO.TileVos[0];
				if (mainTile.IsCorner)
					corners.Add(towerVO.Coordinates);
			}
			corners.Add(new IntVector2(-1, -1));
			corners.Sort(new ClockwiseComparer(TowerSortOrigin));
			FortificationBuildingVO gateVO = EntryPoint.FortificationModel.GateVO;
			var gateXY = gateVO.Coordinates;
			int count = corners.Count;
			for (int i = 0; i < count; i++)
			{
				var startXY = corners[i];
				var endXY = (i + 1 == count) ? corners[0] : corners[i + 1];
				var dir = (endXY - startXY).normalized;
				// Only a segment heading straight along +x counts as starting at an outer corner;
				// SpawnWallObstacle then moves its start two cells along x.
				bool startIsOuterCorner = dir.x == 1 && dir.y == 0;
				//ugly but works, special handling of gate
				if (startXY.x == endXY.x && startXY.y < gateXY.y && gateXY.y < endXY.y)
				{
					// A vertical segment rising past the gate is split in two. With start y 2, end
					// y 20, gate y 10 and a gap of 3, the walls run 2–10 and 13–20.
					SpawnWallObstacle(startXY, gateXY, startIsOuterCorner);
					startXY.y = gateXY.y + locationViewConfiguration.GateNavMeshGap;
					SpawnWallObstacle(startXY, endXY, false);
				}
				else
				{
					SpawnWallObstacle(startXY, endXY, startIsOuterCorner);
				}
			}
		}

		/// <summary>
		/// The wall is 2*GridConst wide and ObstacleHeight tall, and its z scale is the world
		/// distance between the endpoints. It is centred on the midpoint, turned to face along the
		/// line, and then shifted 2*GridConst against its local right.
		/// </summary>
		private void SpawnWallObstacle(IntVector2 start, IntVector2 end, bool startIsOuterCorner)
		{
			var wallObject = CreateObstacleWall();
			if(startIsOuterCorner)
				start.x+=2;
			Vector3 wallScale = new Vector3(locationViewConfiguration.GridConst*2, locationViewConfiguration.ObstacleHeight, 0);
			Vector3 startPosition = location.helpers.CoordinatesHelper.GridToWorldPosition(start);
			Vector3 endPosition = location.helpers.CoordinatesHelper.GridToWorldPosition(end);
			Vector3 worldSpaceLineDirection = endPosition - startPosition;
			// set position
			Vector3 midPoint = startPosition + worldSpaceLineDirection * 0.5f;
			Transform wallTransform = wallObject.transform;
			wallTransform.SetParent(obstacleParent);
			wallTransform.position = midPoint;
			// set scale
			Vector3 scale = wallScale;
			scale.z = worldSpaceLineDirection.magnitude;
			wallTransform.localScale = scale;
			// set rotation
			wallTransform.rotation = Quaternion.LookRotation(worldSpaceLineDirection.normalized);
			wallTransform.position += locationViewConfiguration.GridConst*-wallTransform.right*2;
		}

		private GameObject CreateObstacleWall()
		{
			var wallObject = new GameObject("WallObstacle");
			wallObstacles.Add(wallObject);
			var ob = wallObject.AddComponent<NavMeshObstacle>();
			// Carving cuts the wall out of the NavMesh, and carveOnlyStationary limits the carving
			// to while the obstacle is not moving.
			ob.carving = true;
			ob.carveOnlyStationary = true;
			return wallObject;
		}

		private void ClearWallObstacles()
		{
			foreach (var obstacle in wallObstacles)
			{
				// Destroy takes effect at the end of the frame, but the list is emptied at once,
				// so a rebuild can start immediately.
				Destroy(obstacle);
			}
			wallObstacles.Clear();
		}
	}
}
