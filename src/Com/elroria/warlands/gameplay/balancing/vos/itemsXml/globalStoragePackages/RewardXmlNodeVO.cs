/*
 * Holds the reward of a global storage package: an xmlID and an amount as integers and a
 * rewardedTo string, each read from an attribute of the reward element.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages
{
	[Serializable]
	public class RewardXmlNodeVO
	{
		[SerializeField] private int xmlId;
		[SerializeField] private int amount;
		[SerializeField] private string rewardedTo;

		[XmlAttribute("xmlID")]
		public int XmlID
		{
			get { return xmlId; }
			set { xmlId = value; }
		}

		[XmlAttribute("amount")]
		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		[XmlAttribute("rewardedTo")]
		public string RewardedTo
		{
			get { return rewardedTo; }
			set { rewardedTo = value; }
		}
	}
}
