/*
 * Holds a name and an amount from the attributes of one taskDistribution element in the daily
 * activities component.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities
{
	[Serializable]
	public class TaskDistributionXmlNodeVo
	{
		[SerializeField] private string name;
		[SerializeField] private int amount;

		[XmlAttribute("amount")]
		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		[XmlAttribute("name")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
	}
}
