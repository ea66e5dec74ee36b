/*
 * Pairs a countryCode string with an integer exchangeValue, both read from one exchangeCourse
 * element's attributes; absent attributes leave null and 0.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.primeDay
{
	[Serializable]
	public class ExchangeCourseXmlNodeVO
	{
		[SerializeField]
		private String countryCode;

		[SerializeField]
		private int exchangeValue;

		[XmlAttribute("countryCode")]
		public String CountryCode
		{
			get{ return countryCode; }
			set{ countryCode = value; }
		}

		[XmlAttribute("exchangeValue")]
		public int ExchangeValue
		{
			get{ return exchangeValue; }
			set{ exchangeValue = value; }
		}
	}
}
