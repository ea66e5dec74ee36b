/*
 * Bundles the Unity UI references for one hero's battle info: name text, faction image, and defend
 * and loot label-icon items, set up in the editor as one serialized block.
 */
using System;
using UnityEngine;
using System.ComponentModel;

using com.elroria.warlands.uiWidgets.vos;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.battles
{
	[System.Serializable]
	public class BattleHeroInfoItem
	{
		[SerializeField] private Text name;
		/// <summary>
		/// Throws instead of returning a missing reference, so an unassigned image fails on first
		/// access; Unity's == also treats a destroyed object as null.
		/// </summary>
		public Image Faction
		{
			get 
			{
				if (faction == null)
					throw new Exception(typeof(BattleHeroInfoItem).Name + " has missing Unity Editor setup for " + faction);

				return faction; 
			}
		}
		[SerializeField] private LabelIconVO defendItem;
		[SerializeField] private LabelIconVO lootItem;
		[SerializeField] private Image faction;

		public Text Name {
			get {
				if (name == null)
					throw new Exception(typeof(BattleHeroInfoItem).Name + " has missing Unity Editor setup for " + name);
				return name; }
		}
		
		
		/// <summary>
		/// Unlike Name and Faction, these return the field without a check and may be null.
		/// </summary>
		public LabelIconVO DefendItem { 
			get { return defendItem;  }
		}
		public LabelIconVO LootItem { 
			get { return lootItem;  }
		}
	}
}
