/*
 * Collects repeated exchangeCourse children into a list that starts empty, giving one
 * ExchangeCourseXmlNodeVO per child.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.primeDay
{
	[Serializable]
	public class PrimeDayExchangeCourseXmlNodeVO:ItemXmlNodeVO
	{
		[XmlElement("exchangeCourse")]
		public List<ExchangeCourseXmlNodeVO> ExchangeCourses = new List<ExchangeCourseXmlNodeVO>();
	}
}
