using System;
using com.elroria.warlands.gameplay.kingdoms.components;
using UnityEngine;

namespace com.elroria.warlands.gameplay.kingdoms.config
{
	/// <summary>
	/// One entry per kingdom, indexed by the KingdomType's integer value.
	/// </summary>
	[Serializable]
	public class KingdomsConfiguration : ScriptableObject
	{
		[SerializeField]
		KingdomConfigurationVO[] kingdoms = new KingdomConfigurationVO[0];

		public KingdomConfigurationVO[] Kingdoms {
			get {
				return this.kingdoms;
			}
		}
	}
}
