/*
 * Groups the daily activities settings for one level bracket: the levelBracket attribute plus
 * three lists filled in document order from repeated dailyActivitiesRewardStep, taskDistribution
 * and dailyActivitiesPossibleRewardSet child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities
{
	[Serializable]
	public class DailyActivitiesComponentXmlNodeVo : ItemXmlNodeVO
	{
		[SerializeField] private int levelBracket;

		/// <summary>
		/// The lists start empty, so a missing child element gives an empty list rather than null.
		/// </summary>
		[XmlElement("dailyActivitiesRewardStep")]
		public List<DailyActivitiesRewardStepXmlNodeVo> RewardSteps = new List<DailyActivitiesRewardStepXmlNodeVo>();

		[XmlElement("taskDistribution")]
		public List<TaskDistributionXmlNodeVo> TaskDistributions = new List<TaskDistributionXmlNodeVo>();

		[XmlElement("dailyActivitiesPossibleRewardSet")]
		public List<DailyActivitiesPossibleRewardSetXmlNodeVo> DailyActivitiesPossibleRewardSets = new List<DailyActivitiesPossibleRewardSetXmlNodeVo>();

		[XmlAttribute("levelBracket")]
		public int LevelBracket
		{
			get { return levelBracket; }
			set { levelBracket = value; }
		}
	}
}
