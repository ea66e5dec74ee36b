/*
 * Holds the version info block of the XML, pairing a version child element with a date child
 * element, each of which keeps its value attribute as a string.
 */
using UnityEngine;
using System.Xml.Serialization;

using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.versionInfo
{
	[System.Serializable]
	public class VersionInfoXmlNodeVo
	{
		[SerializeField] private VersionItemXmlNodeVo version;
		[SerializeField] private DateItemXmlNodeVo date;

		[XmlElement("version")]
		public VersionItemXmlNodeVo Version
		{
			get { return version; } 
			set { version = value; } 
		}
		
		[XmlElement("date")]
		public DateItemXmlNodeVo Date
		{
			get { return date; } 
			set { date = value; } 
		}
	}
}
