/*
 * Extends the shared property item node with an amount and a property name, both read from
 * attributes of a reward element inside a clicker level.
 */
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.clickerLevels
{
	[System.Serializable]
	public class RewardClickerLevelPropertyItemXmlNodeVO : PropertyItemXmlNodeVO
	{
		[SerializeField] private string propertyName;
		[SerializeField] private int amount;

		[XmlAttribute("amount")]
		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		[XmlAttribute("propertyName")]
		public string PropertyName
		{
			get { return propertyName; }
			set { propertyName = value; }
		}
	}
}
