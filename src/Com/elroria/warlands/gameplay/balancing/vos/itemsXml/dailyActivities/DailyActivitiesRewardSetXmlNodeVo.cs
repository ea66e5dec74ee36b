/*
 * Holds a set of daily activity rewards, one list entry per dailyActivitiesReward child element,
 * on top of the shared item fields.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities
{
	[Serializable]
	public class DailyActivitiesRewardSetXmlNodeVo : ItemXmlNodeVO
	{
		[XmlElement("dailyActivitiesReward")]
		public List<DailyActivitiesRewardXmlNodeVo> Rewards = new List<DailyActivitiesRewardXmlNodeVo>();
	}
}
