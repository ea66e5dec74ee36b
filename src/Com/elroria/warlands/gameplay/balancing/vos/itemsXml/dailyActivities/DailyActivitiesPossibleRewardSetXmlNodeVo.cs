/*
 * Carries a single integer from the xmlID attribute of a dailyActivitiesPossibleRewardSet element
 * and no other data.
 */
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities
{
	[Serializable]
	public class DailyActivitiesPossibleRewardSetXmlNodeVo
	{
		[SerializeField] private int xmlId;

		[XmlAttribute("xmlID")]
		public int XmlId
		{
			get { return xmlId; }
			set { xmlId = value; }
		}
	}
}
