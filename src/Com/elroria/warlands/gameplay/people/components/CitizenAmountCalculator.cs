/*
 * Tracks how many citizens a location allows and which people types can currently spawn there.
 * AllowedSpawnAmount is recalculated from the expansion count on grid updates. spawnTable holds
 * the distinct spawn types of qualifying buildings; it is rebuilt on every building change and
 * extended when a building is placed. The constructor subscribes to these signals and Dispose
 * unsubscribes them.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.gameplay.location.components;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.people.enums;
using UnityEngine;

namespace com.elroria.warlands.gameplay.people.components
{
	public class CitizenAmountCalculator
	{
		public int AllowedSpawnAmount { get; private set; }

		private const int DefaultAmount = 5;
		private const int AdditionPerExtension = 2;
		
		private readonly ALocationGOManager locationGoManager;
		private BuildingSpawnTypeConfiguration spanwConfiguration;
		private List<PeopleType> spawnTable;

		public CitizenAmountCalculator(ALocationGOManager locationGoManager)
		{
			this.locationGoManager = locationGoManager;
			spanwConfiguration = GameConfigurations.Instance.LocationViewConfiguration.SpawnTypeConfiguration;
			
			spawnTable = new List<PeopleType>();
			// The configuration is assigned above this call chain because InitSpawnTable reads it.
			UpdateAllowedAmount();
			InitSpawnTable();
			AddListener();
		}

		private void AddListener()
		{
			locationGoManager.EntryPoint.UpdateGridSignal.AddListener(OnUpdateGrid);
			locationGoManager.EntryPoint.BuildingChangedSignal.AddListener(OnBuildingChanged);
			locationGoManager.EntryPoint.BuildingPlacedSignal.AddListener(OnBuildingPlaced);
		}

		private void RemoveListener()
		{
			locationGoManager.EntryPoint.UpdateGridSignal.RemoveListener(OnUpdateGrid);
			locationGoManager.EntryPoint.BuildingChangedSignal.RemoveListener(OnBuildingChanged);
			locationGoManager.EntryPoint.BuildingPlacedSignal.RemoveListener(OnBuildingPlaced);
		}

		private void OnUpdateGrid()
		{
			UpdateAllowedAmount();
		}

		private void OnBuildingPlaced(BuildingVO building)
		{
			if (!spanwConfiguration.SpawnDictionary.TryGetValue(building.XmlID, out var vo))
			{
				return;
			}

			if (vo.IsDeco || vo.SpawnType == PeopleType.None)
			{
				return;
			}

			// A placed building's type is added without the status check InitSpawnTable makes; the
			// next building change rebuilds the table from scratch.
			if (!spawnTable.Contains(vo.SpawnType))
			{
				spawnTable.Add(vo.SpawnType);
			}
		}

		private void OnBuildingChanged(BuildingToken token)
		{
			InitSpawnTable();
		}

		private void UpdateAllowedAmount()
		{
			// Five citizens plus two per expansion: with 3 expansions the amount is 5 + 3 * 2 =
			// 11.
			AllowedSpawnAmount = DefaultAmount + locationGoManager.EntryPoint.ExpansionModel.ExpansionAmount * AdditionPerExtension;
		}

		private void InitSpawnTable()
		{
			var buildings =
				locationGoManager.EntryPoint.AreaEntity.GetConstructions(ConstructionType.Building);
			// Collecting into a set first lists each type once, so SelectSpawnType picks uniformly
			// over types rather than weighting them by building count.
			var set = new HashSet<PeopleType>();
			foreach (var vo in buildings)
			{
				// Only buildings whose BuildingStatus equals the enum's default value count.
				if (vo.BuildingStatus != default(BuildingStatus))
				{
					continue;
				}
				if (!spanwConfiguration.SpawnDictionary.TryGetValue(vo.XmlID, out var spawnObject))
				{
					continue;
				}

				if (spawnObject.IsDeco || spawnObject.SpawnType == PeopleType.None)
				{
					continue;
				}
					
				set.Add(spawnObject.SpawnType);
			}
			spawnTable.Clear();
			spawnTable.AddRange(set);
		}

		public PeopleType SelectSpawnType()
		{
			// Returns None when no qualifying building exists, so callers must handle that value.
			if (spawnTable.Count > 0)
			{
				return spawnTable[Random.Range(0, spawnTable.Count)];
			}

			return PeopleType.None;
		}

		public void CitizenHasReturned(PeopleType type)
		{
		}

		public void Dispose()
		{
			RemoveListener();
		}
	}
}
