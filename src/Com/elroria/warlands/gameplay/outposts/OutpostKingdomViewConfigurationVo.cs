using System;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using UnityEngine;

namespace com.elroria.warlands.gameplay.outposts
{
	/// <summary>
	/// The world map asset that shows the outposts of one kingdom.
	/// </summary>
	[Serializable]
	public class OutpostKingdomViewConfigurationVo
	{
		[SerializeField]
		KingdomType kingdomType;

		[SerializeField]
		string assetName;

		public KingdomType KingdomType {
			get {
				return this.kingdomType;
			}
		}

		public string AssetName {
			get {
				return this.assetName;
			}
		}
	}
}
