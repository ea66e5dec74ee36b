/*
 * Holds one expansion entry. requiredLevel, expansionLevel and isPremium come from attributes, and
 * repeated cost elements fill Costs. Two '#'-separated attributes, availableInKingdoms and
 * buildingID, are turned into integer lists through the Parse properties.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.utils;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions
{
	[Serializable]
	public class ExpansionItemXmlNodeVo : ItemXmlNodeVO
	{
		[SerializeField] private int requiredLevel;
		[SerializeField] private int expansionLevel;
		[SerializeField] private bool isPremium;

		[XmlElement("cost")] public List<BuildingCostXmlNodeVO> Costs = new List<BuildingCostXmlNodeVO>();

		/// <summary>
		/// Filled only through AvaibleInKingdomIdsParse, so it stays an empty list when the
		/// attribute is missing.
		/// </summary>
		[XmlIgnore]
		public List<int> AvailableInKingdomIds = new List<int>();
		public List<int> BuildingID = new List<int>();

		[XmlAttribute("expansionLevel")]
		public int ExpansionLevel
		{
			get { return expansionLevel; }
			set { expansionLevel = value; }
		}

		[XmlAttribute("requiredLevel")]
		public int RequiredLevel
		{
			get { return requiredLevel; }
			set { requiredLevel = value; }
		}

		[XmlAttribute("availableInKingdoms")]
		public string AvaibleInKingdomIdsParse
		{
			get { return StringToArrayConverter.ToSeparatedString(AvailableInKingdomIds, '#'); }
			set { AvailableInKingdomIds = StringToArrayConverter.SplitToIntsList(value, '#'); }
		}

		/// <summary>
		/// Setting this replaces the BuildingID list with the result of splitting the text on '#',
		/// and reading it joins the list back the same way.
		/// </summary>
		[XmlAttribute("buildingID")]
		public string BuildingIDParse
		{
			get { return StringToArrayConverter.ToSeparatedString(BuildingID, '#'); }
			set { BuildingID = StringToArrayConverter.SplitToIntsList(value, '#'); }
		}

		[XmlAttribute("isPremium")]
		public bool IsPremium
		{
			get { return isPremium; }
			set { isPremium = value; }
		}
	}
}
