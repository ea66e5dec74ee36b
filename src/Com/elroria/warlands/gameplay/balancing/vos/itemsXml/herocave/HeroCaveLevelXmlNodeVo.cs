/*
 * Holds the settings of one hero cave level, each read from an attribute whose name matches its
 * field exactly, underscores included. Besides level and requiredUses it stores six float factors,
 * one per reward kind, and an amount with a chance for gems and for leather. The class only stores
 * values; nothing here combines or checks them.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.herocave
{
	[Serializable]
	public class HeroCaveLevelXmlNodeVo : ItemXmlNodeVO
	{
		/// <summary>
		/// Any attribute missing from the XML leaves its field at 0.
		/// </summary>
		[SerializeField] private int level;
		[SerializeField] private int requiredUses;
		/// <summary>
		/// XmlSerializer parses float attributes in the culture-independent XML format, so the file
		/// must use a dot as the decimal separator, as in 1.5.
		/// </summary>
		[SerializeField] private float cave_maxRewardFactor_wood;
		[SerializeField] private float cave_maxRewardFactor_stone;
		[SerializeField] private float cave_maxRewardFactor_iron;
		[SerializeField] private float cave_maxRewardFactor_sulfur;
		[SerializeField] private float cave_maxRewardFactor_coins;
		[SerializeField] private float cave_maxRewardFactor_heroXP;
		[SerializeField] private int gemsAmount;
		/// <summary>
		/// Stored as given with no range check here, so whether 0.25 or 25 is meant depends on the
		/// code that reads it.
		/// </summary>
		[SerializeField] private float gemsChance;
		[SerializeField] private int leatherAmount;
		[SerializeField] private float leatherChance;

		[XmlAttribute("level")]
		public int Level
		{
			get { return level; }
			set { level = value; }
		}

		[XmlAttribute("requiredUses")]
		public int RequiredUses
		{
			get { return requiredUses; }
			set { requiredUses = value; }
		}

		[XmlAttribute("cave_maxRewardFactor_wood")]
		public float Cave_maxRewardFactor_wood
		{
			get { return cave_maxRewardFactor_wood; }
			set { cave_maxRewardFactor_wood = value; }
		}

		[XmlAttribute("cave_maxRewardFactor_stone")]
		public float Cave_maxRewardFactor_stone
		{
			get { return cave_maxRewardFactor_stone; }
			set { cave_maxRewardFactor_stone = value; }
		}

		[XmlAttribute("cave_maxRewardFactor_iron")]
		public float Cave_maxRewardFactor_iron
		{
			get { return cave_maxRewardFactor_iron; }
			set { cave_maxRewardFactor_iron = value; }
		}

		[XmlAttribute("cave_maxRewardFactor_sulfur")]
		public float Cave_maxRewardFactor_sulfur
		{
			get { return cave_maxRewardFactor_sulfur; }
			set { cave_maxRewardFactor_sulfur = value; }
		}

		[XmlAttribute("cave_maxRewardFactor_coins")]
		public float Cave_maxRewardFactor_coins
		{
			get { return cave_maxRewardFactor_coins; }
			set { cave_maxRewardFactor_coins = value; }
		}

		[XmlAttribute("cave_maxRewardFactor_heroXP")]
		public float Cave_maxRewardFactor_heroXP
		{
			get { return cave_maxRewardFactor_heroXP; }
			set { cave_maxRewardFactor_heroXP = value; }
		}

		[XmlAttribute("gemsAmount")]
		public int GemsAmount
		{
			get { return gemsAmount; }
			set { gemsAmount = value; }
		}

		[XmlAttribute("gemsChance")]
		public float GemsChance
		{
			get { return gemsChance; }
			set { gemsChance = value; }
		}

		[XmlAttribute("leatherAmount")]
		public int LeatherAmount
		{
			get { return leatherAmount; }
			set { leatherAmount = value; }
		}

		[XmlAttribute("leatherChance")]
		public float LeatherChance
		{
			get { return leatherChance; }
			set { leatherChance = value; }
		}
	}
}
