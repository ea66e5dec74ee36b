/*
 * Describes one reward in a daily activities reward set: its reward step, an xmlID value and an
 * amount, each read from an integer attribute.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities
{
	[Serializable]
	public class DailyActivitiesRewardXmlNodeVo
	{
		[SerializeField] private int rewardStep;
		[SerializeField] private int xmlId;
		[SerializeField] private int amount;

		[XmlAttribute("rewardStep")]
		public int RewardStep
		{
			get { return rewardStep; }
			set { rewardStep = value; }
		}

		[XmlAttribute("xmlID")]
		public int XmlId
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
	}
}
