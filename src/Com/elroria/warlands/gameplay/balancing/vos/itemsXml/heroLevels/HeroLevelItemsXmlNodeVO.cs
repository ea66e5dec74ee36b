/*
 * Holds one hero level: level, requiredHeroXP and maxXPPerBattle come from attributes, and boosts
 * are collected from repeated boost child elements.
 */
using Assets.Source.com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroLevels
{
	[Serializable]
	public class HeroLevelItemsXmlNodeVO : ItemXmlNodeVO
	{
		[SerializeField] private int level;
		[SerializeField] private int requiredHeroXP;
		[SerializeField] private int maxXPPerBattle;

		[XmlElement("boost")]
		public List<BoostXmlNodeVO> myBoosts = new List<BoostXmlNodeVO>();

		[XmlAttribute("level")]
		public int Level
		{
			get { return level; }
			set { level = value; }
		}

		[XmlAttribute("requiredHeroXP")]
		public int RequiredHeroXP
		{
			get { return requiredHeroXP; }
			set { requiredHeroXP = value; }
		}

		[XmlAttribute("maxXPPerBattle")]
		public int MaxXPPerBattle
		{
			get { return maxXPPerBattle; }
			set { maxXPPerBattle = value; }
		}

		/// <summary>
		/// Returns the same list instance as myBoosts, so changes made through either name are
		/// shared.
		/// </summary>
		public List<BoostXmlNodeVO> boosts
		{
			get { return myBoosts; }
		}
	}
}
