/*
 * Lists the parts of one points-event group, read as repeated pointsEventPart children; the list
 * starts empty and the property returns that same instance.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
	[System.Serializable]
	public class PointsEventGroupXmlNodeVO : ItemXmlNodeVO
	{
		[XmlElement("pointsEventPart")]
		public List<PointsEventPartXmlNodeVO> pointsEventParts = new List<PointsEventPartXmlNodeVO>();

		public List<PointsEventPartXmlNodeVO> PointsEventParts
		{
			get { return pointsEventParts; }
		}
	}
}
