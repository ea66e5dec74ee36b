/*
 * Serializable pair of a people type and a decoration flag; the parameterless constructor gives
 * None and false.
 */
using System;
using com.elroria.warlands.gameplay.people.enums;

namespace com.elroria.warlands.gameplay.people.vo
{
	[Serializable]
	public class BuildingSpawnVO
	{
		public PeopleType SpawnType;
		public bool IsDeco;

		public BuildingSpawnVO(PeopleType spawnType, bool isDeco)
		{
			SpawnType = spawnType;
			IsDeco = isDeco;
		}

		public BuildingSpawnVO()
		{
			SpawnType = PeopleType.None;
			IsDeco = false;
		}
	}
}
