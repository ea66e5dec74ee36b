/*
 * Describes one day's login bonus: the reward step that GetRewardForDay compares with the
 * requested day, plus an xmlID and an amount, all integer attributes.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus
{
	[Serializable]
	public class LoginBonusRewardXmlNodeVO
	{
		[SerializeField] private int rewardStep;
		[SerializeField] private int xmlID;
		[SerializeField] private int amount;

		[XmlAttribute("rewardStep")]
		public int RewardStep
		{
			get { return rewardStep; }
			set { rewardStep = value; }
		}

		[XmlAttribute("xmlID")]
		public int XmlID
		{
			get { return xmlID; }
			set { xmlID = value; }
		}

		[XmlAttribute("amount")]
		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}
	}
}
