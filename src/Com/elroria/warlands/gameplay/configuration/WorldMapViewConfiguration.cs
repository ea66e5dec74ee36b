/*
 * Collects the world map view settings in one Unity asset. These are per-kingdom outpost configs,
 * the fake world map settings, the asset names loaded for castles and terrain, and NPC view
 * configs. All of them are read through read-only properties.
 */
using System;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using UnityEngine;

namespace com.elroria.warlands.gameplay.configuration
{
	[Serializable]
	public class WorldMapViewConfiguration : ScriptableObject
	{
		[Header("Outposts")]
		[SerializeField]
		OutpostKingdomViewConfigurationVo[] outpostConfigs;

		[SerializeField]
		[Header("Fake worldmap")]
		FakeWorldmapConfigVO fakeWorldmapConfigs;

		[SerializeField]
		[Header("Castles")]
		string castleAssetName = "WorldmapCastle";

		[Header("Terrain")]
		[SerializeField]
		string terrainPoolerAssetName = "TerrainPooler";
		[SerializeField]
		string terrainObjectPositionerAssetName = "TerrainObjectPositioner";

		[SerializeField]
		[Header("NPC")]
		NpcViewConfigurationVo[] npcConfigs = new NpcViewConfigurationVo[] {};
		
		#region Properties
		public string CastleAssetName {
			get {
				return castleAssetName;
			}
		}

		public string TerrainPoolerAssetName {
			get {
				return terrainPoolerAssetName;
			}
		}

		public string TerrainObjectPositionerAssetName {
			get {
				return terrainObjectPositionerAssetName;
			}
		}

		public FakeWorldmapConfigVO FakeWorldmapConfiguration {
			get {
				return fakeWorldmapConfigs;
			}
		}

		public NpcViewConfigurationVo[] NpcConfigs {
			get {
				return this.npcConfigs;
			}
		}

		public OutpostKingdomViewConfigurationVo[] OutpostConfigs {
			get {
				return this.outpostConfigs;
			}
		}

		#endregion
	}
}
