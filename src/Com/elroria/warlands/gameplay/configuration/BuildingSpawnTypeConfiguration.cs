using System;
using System.Collections.Generic;
using UnityEngine;
using com.elroria.warlands.gameplay.people.vo;

namespace com.elroria.warlands.gameplay.configuration
{
	/// <summary>
	/// Which people a building spawns, by the building's xml id (buildings without an entry spawn
	/// nobody).
	/// </summary>
	[Serializable]
	public class BuildingSpawnTypeConfiguration
	{
		[SerializeField]
		int[] buildingXmlIds = new int[0];

		[SerializeField]
		BuildingSpawnVO[] spawnTypes = new BuildingSpawnVO[0];

		Dictionary<int, BuildingSpawnVO> spawnDictionary;

		public Dictionary<int, BuildingSpawnVO> SpawnDictionary {
			get {
				if (spawnDictionary == null) {
					spawnDictionary = new Dictionary<int, BuildingSpawnVO>();
					for (int i = 0; i < buildingXmlIds.Length && i < spawnTypes.Length; i++) {
						spawnDictionary[buildingXmlIds[i]] = spawnTypes[i];
					}
				}
				return spawnDictionary;
			}
		}
	}
}
