/*
 * Pairs a reward step number with the points it requires, both read from attributes of a
 * dailyActivitiesRewardStep element; a missing attribute leaves 0.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities
{
	[Serializable]
	public class DailyActivitiesRewardStepXmlNodeVo
	{
		[SerializeField] private int rewardStep;
		[SerializeField] private int requiredPoints;

		[XmlAttribute("rewardStep")]
		public int RewardStep
		{
			get { return rewardStep; }
			set { rewardStep = value; }
		}

		[XmlAttribute("requiredPoints")]
		public int RequiredPoints
		{
			get { return requiredPoints; }
			set { requiredPoints = value; }
		}
	}
}
