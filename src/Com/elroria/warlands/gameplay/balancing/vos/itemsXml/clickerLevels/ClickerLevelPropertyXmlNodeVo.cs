/*
 * Holds one clicker level: level and maxClicksPerDay come from attributes, and repeated cost and
 * reward child elements are collected into the public lists, which the read-only Costs and Rewards
 * properties return as the same instances.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.clickerLevels
{
	[System.Serializable]
	public class ClickerLevelPropertyXmlNodeVo : ItemXmlNodeVO
	{
		[SerializeField] private int level;
		[SerializeField] private int maxClicksPerDay;

		[XmlElement("cost")]
		public List<BuildingCostXmlNodeVO> costs = new List<BuildingCostXmlNodeVO>();

		[XmlElement("reward")]
		public List<RewardClickerLevelPropertyItemXmlNodeVO> rewards = new List<RewardClickerLevelPropertyItemXmlNodeVO>();

		[XmlAttribute("level")]
		public int Level
		{
			get { return level; }
			set { level = value; }
		}

		/// <summary>
		/// The property is named MaxClicksPerDays but maps to the maxClicksPerDay attribute.
		/// </summary>
		[XmlAttribute("maxClicksPerDay")]
		public int MaxClicksPerDays
		{
			get { return maxClicksPerDay; }
			set { maxClicksPerDay = value; }
		}

		public List<RewardClickerLevelPropertyItemXmlNodeVO> Rewards
		{
			get
			{
				return this.rewards;
			}
		}

		public List<BuildingCostXmlNodeVO> Costs
		{
			get { return costs; }
		}
	}
}
