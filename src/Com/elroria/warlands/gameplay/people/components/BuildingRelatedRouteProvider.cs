/*
 * Builds random citizen routes from the buildings, decorations and special event spawn points of a
 * location. The constructor fills a lookup from people type to spawning building IDs, plus lists
 * of decoration IDs and event spawn components. It then subscribes to location signals that keep
 * those collections up to date, and Dispose removes the same subscriptions. A route runs through
 * four parts in order. It starts with one building's spawn and NavMesh points and then takes a
 * random number of points of interest. It ends with a second building's NavMesh and spawn points,
 * which gives Citizen.Spawn its minimum of four points.
 */
using System.Collections.Generic;
using com.elroria.warlands.commons;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.people.comonents;
using com.elroria.warlands.gameplay.people.enums;
using com.elroria.warlands.gameplay.people.vo;
using UnityEngine;

namespace com.elroria.warlands.gameplay.people.components
{
	public class BuildingRelatedRouteProvider
	{
		/// <summary>
		/// FindPOIs tries a decoration only when Random.value exceeds this, so roughly 40% of POI
		/// slots go to decorations and the rest to events.
		/// </summary>
		private const float DecorationPercentage = 0.6f;

		private readonly ALocationGOManager locationGoManager;
		private readonly BuildingLocationGOManager buildingLocationGoManager;
		private readonly LocationViewConfiguration config;
		private readonly BuildingSpawnTypeConfiguration spawnConfiguration;

		private readonly Dictionary<PeopleType, List<int>> spawnLookup;
		private readonly List<int> decorations;
		private readonly List<PeopleSpawnComponent> events;


		public BuildingRelatedRouteProvider(ALocationGOManager locationGoManager)
		{
			this.locationGoManager = locationGoManager;
			config = GameConfigurations.Instance.LocationViewConfiguration;

			buildingLocationGoManager = locationGoManager.EntryPoint.BuildingLocationGoManager;
			spawnLookup = new EnumDictionary<PeopleType, List<int>>();
			decorations = new List<int>();
			events = new List<PeopleSpawnComponent>();
			spawnConfiguration = config.SpawnTypeConfiguration;
			
			// spawnConfiguration and the empty collections must already be assigned here, since
			// InitLookupMap fills them from the configuration.
			InitLookupMap();
			InitEvents();
			AddListener();
		}

		private void AddListener()
		{
			locationGoManager.EntryPoint.BuildingPlacedSignal.AddListener(OnBuildingCreated);
			locationGoManager.EntryPoint.BuildingChangedSignal.AddListener(OnBuildingChanged);
			locationGoManager.EntryPoint.UpdateGridSignal.AddListener(OnUpdateGridSignal);
			locationGoManager.EntryPoint.SpecialEventViewController.EventCampsUpdated +=
				OnEventBuildingsChanged;
		}

		private void RemoveListener()
		{
			locationGoManager.EntryPoint.BuildingPlacedSignal.RemoveListener(OnBuildingCreated);			
			locationGoManager.EntryPoint.BuildingChangedSignal.RemoveListener(OnBuildingChanged);			
			locationGoManager.EntryPoint.UpdateGridSignal.RemoveListener(OnUpdateGridSignal);			
			locationGoManager.EntryPoint.SpecialEventViewController.EventCampsUpdated -=
				OnEventBuildingsChanged;
		}
		
		private void OnEventBuildingsChanged()
		{
			InitEvents();
		}

		private void OnBuildingCreated(BuildingVO building)
		{
			if (!spawnConfiguration.SpawnDictionary.TryGetValue(building.XmlID, out var vo))
			{
				return;
			}

			// Only buildings listed in the spawn configuration, not marked as decoration and with
			// a people type other than None, become spawn or end points.
			if (vo.IsDeco || vo.SpawnType == PeopleType.None)
			{
				return;
			}

			if (!spawnLookup.ContainsKey(vo.SpawnType))
			{
				spawnLookup.Add(vo.SpawnType, new List<int>());
			}

			spawnLookup[vo.SpawnType].Add(building.ID);
		}

		private void OnBuildingChanged(BuildingToken token)
		{
			var building = locationGoManager.EntryPoint.AreaEntity.GetConstruction(token);
			switch (token.ConstructionType)
			{
				case ConstructionType.Building:
					if (!spawnConfiguration.SpawnDictionary.TryGetValue(building.XmlID, out var vo))
					{
						return;
					}

					if (vo.IsDeco || vo.SpawnType == PeopleType.None)
					{
						return;
					}
					
					// A building leaves the lookup while under construction or once demolished,
					// and comes back in any other state; the Contains check keeps its ID from
					// being listed twice.
					if (building.IsUnderConstruction || building.BuildingStatus == BuildingStatus.Demolished)
					{
						spawnLookup[vo.SpawnType].Remove(building.ID);
					}
					else
					{
						if (!spawnLookup[vo.SpawnType].Contains(building.ID))
						{
							spawnLookup[vo.SpawnType].Add(building.ID);
						}
					}
					break;
				case ConstructionType.Decoration:
					// Any change reported for a decoration removes its first matching ID; in this
					// class decorations are only added by InitLookupMap, which runs from the
					// constructor.
					for (var i = 0; i < decorations.Count; i++)
					{
						if (decorations[i] != token.ID)
						{
							continue;
						}

						decorations.RemoveAt(i);
						break;
					}

					break;
			}
		}

		private void OnUpdateGridSignal()
		{
			InitEvents();
		}

		private void InitLookupMap()
		{
			decorations.Clear();
			spawnLookup.Clear();

			var buildings =
				locationGoManager.EntryPoint.AreaEntity.GetConstructions(ConstructionType.Building);
			var decos = locationGoManager.EntryPoint.AreaEntity.GetConstructions(ConstructionType.Decoration);
			// Unlike OnBuildingChanged, this pass does not check construction or demolition
			// status.
			foreach (var building in buildings)
			{
				if (!spawnConfiguration.SpawnDictionary.TryGetValue(building.XmlID, out var vo))
				{
					continue;
				}

				if (vo.IsDeco || vo.SpawnType == PeopleType.None)
				{
					continue;
				}

				if (!spawnLookup.ContainsKey(vo.SpawnType))
				{
					spawnLookup.Add(vo.SpawnType, new List<int>());					
				}
				spawnLookup[vo.SpawnType].Add(building.ID);
			}
			
			// Every decoration becomes a possible POI, with no configuration check.
			foreach (var deco in decos)
			{
				decorations.Add(deco.ID);
			}
		}

		private void InitEvents()
		{
			events.Clear();
			var specialEventComponents = locationGoManager.EntryPoint.SpecialEventViewController.SpecialEventComponents;

			for (int i = 0; i < specialEventComponents.Count; i++)
			{
				// Null entries in the controller's list are skipped, so events holds only real
				// spawn components.
				if (specialEventComponents[i] != null)
				{
					events.Add(specialEventComponents[i].SpawnComponent);
				}
			}
		}

		/// <summary>
		/// Example: a MaxPOIPerCitizenRoute of 3 gives 0 to 2 POIs, because the integer
		/// Random.Range excludes its upper bound, so routes have 4 to 6 points. Start and end may
		/// be the same building.
		/// </summary>
		public Vector3[] CreateCitizenRoute(PeopleType type)
		{
			var list = new List<Vector3>();
			var firstId = FindSpawnPoint(type);
			AddSpawnPoints(firstId, list, false);
			list.AddRange(FindPOIs());
			var lastId = FindEndPoint();
			AddSpawnPoints(lastId, list, true);

			return list.ToArray();
		}

		private void AddSpawnPoints(int id, List<Vector3> list, bool isEndPoint)
		{
			GetPointsForBuilding(id, out var spawn, out var navMeshPosition);
			// The end building adds its points in reverse, so the citizen first reaches the
			// NavMesh point and then leaves toward the spawn point.
			if (isEndPoint)
			{
				list.Add(navMeshPosition);
				list.Add(spawn);
			}
			else
			{
				list.Add(spawn);
				list.Add(navMeshPosition);
			}
		}

		private void GetPointsForBuilding(int id, out Vector3 spawn, out Vector3 walkToPoint)
		{
			var go = buildingLocationGoManager.GetBuildingToId(id);
			var info = go.GetComponent<BuildingInfoComponent>();
			PeopleSpawnComponent spawnComponent = null;
			if (info != null)
			{
				spawnComponent = info.SpawnComponent;
			}

			// With a spawn component, its SpawnPoint and SwarmPoint are offsets added to the
			// building's world position, with no rotation or scale applied.
			if (spawnComponent != null)
			{
				var vec = go.transform.position;
				spawn = spawnComponent.SpawnPoint + vec;
				walkToPoint = spawnComponent.SwarmPoint + vec;
			}
			else
			{
				// A building with this ID is looked up first and a decoration second, which lets
				// AddPOI pass decoration IDs.
				var vo = locationGoManager.EntryPoint.AreaEntity.GetConstruction(ConstructionType.Building, id);
				if (vo == null)
				{
					vo = locationGoManager.EntryPoint.AreaEntity.GetConstruction(ConstructionType.Decoration, id);
				}

				// Without a spawn component, the spawn point is the footprint's grid center, and
				// the walk point sits on the far x edge one row in from the far y edge. Example:
				// Coordinates (10,4) and Size (4,2) give a center of (12,5) and a walk point of
				// (14,5) before conversion to world space.
				var middle = vo.Size / 2;
				middle += vo.Coordinates;
				var walkOfPoint = vo.Size;
				walkOfPoint.y--;
				walkOfPoint += vo.Coordinates;
				spawn = CoordinatesHelper.GridToWorldPosition(middle);
				walkToPoint = CoordinatesHelper.GridToWorldPosition(walkOfPoint);
			}
		}

		private int FindSpawnPoint(PeopleType type)
		{
			// Throws if no building of this type was ever registered; an empty list falls back
			// to any building chosen as an end point.
			var list = spawnLookup[type];
			if (list.Count == 0)
			{
				return FindEndPoint();
			}
			var id = list[Random.Range(0, list.Count)];
			return id;
		}

		private int FindEndPoint()
		{
			// A random key index is chosen and keys are walked in order, and the first non-empty
			// list at or after that index supplies the ID. If that list and all later ones are
			// empty, the last non-empty list seen is used. Example: keys A (empty), B (two IDs), C
			// (empty) with index 2 remembers B, finds C empty, and returns an ID from B. If every
			// list is empty, possibleEndBuildings stays null and the final line throws.
			var randomType = Random.Range(0, spawnLookup.Count);
			List<int> possibleEndBuildings = null;
			foreach (var key in spawnLookup.Keys)
			{
				randomType--;
				var list = spawnLookup[key];
				if (list.Count > 0)
				{
					possibleEndBuildings = list;
					if (randomType < 0)
					{
						return list[Random.Range(0, list.Count)];						
					}
				}
			}

			// at this point we are out of luck and need to return any other building then anyway gets chosen.
			return possibleEndBuildings[Random.Range(0, possibleEndBuildings.Count)];
		}

		private IList<Vector3> FindPOIs()
		{
			var list = new List<Vector3>();
			if (decorations.Count > 0 || events.Count > 0)
			{
				var amount = Random.Range(0, config.MaxPOIPerCitizenRoute);
				for (var i = 0; i < amount; i++)
				{
					// If a decoration is not picked and there are no events, the slot adds
					// nothing, so a route can get fewer POIs than amount.
					if (Random.value > DecorationPercentage && decorations.Count > 0)
					{
						list.Add(AddPOI(decorations[Random.Range(0, decorations.Count)]));
					}
					else if (events.Count > 0)
					{
						list.Add(AddEventPOI(events[Random.Range(0, events.Count)]));
					}
					 
				}
			}

			return list;
		}

		private Vector3 AddPOI(int poiBuildingVO)
		{
			Vector3 startPoint;
			Vector3 endPoint;
			GetPointsForBuilding(poiBuildingVO, out startPoint, out endPoint);

			// Only the walk-to point is returned; the spawn point computed alongside is discarded.
			return endPoint;
		}

		private Vector3 AddEventPOI(PeopleSpawnComponent spawnComponent)
		{
			var trans = spawnComponent.transform;
			var vector3 = trans.position;
			// This uses the same offset rule as GetPointsForBuilding: SwarmPoint plus the
			// component's world position.
			return spawnComponent.SwarmPoint + vector3;
		}

		public void Dispose()
		{
			RemoveListener();
		}
	}
}
