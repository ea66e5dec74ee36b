using System;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using UnityEngine;

namespace com.elroria.warlands.gameplay.npcs
{
	/// <summary>
	/// The world map asset that shows one type of npc (villain, boss monster).
	/// </summary>
	[Serializable]
	public class NpcViewConfigurationVo
	{
		[SerializeField]
		DataEntityTypeNetwork.DataEntityTypeType npcType;

		[SerializeField]
		string assetName;

		public DataEntityTypeNetwork.DataEntityTypeType NpcType {
			get {
				return this.npcType;
			}
		}

		public string AssetName {
			get {
				return this.assetName;
			}
		}
	}
}
