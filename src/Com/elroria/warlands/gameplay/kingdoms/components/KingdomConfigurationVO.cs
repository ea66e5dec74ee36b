using System;
using UnityEngine;

namespace com.elroria.warlands.gameplay.kingdoms.components
{
	/// <summary>
	/// The configured data of one kingdom.
	/// </summary>
	[Serializable]
	public class KingdomConfigurationVO
	{
		[SerializeField]
		string kingdomTitleTextId;

		public string KingdomTitleTextId {
			get {
				return this.kingdomTitleTextId;
			}
		}
	}
}
