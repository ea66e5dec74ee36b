/*
 * Holds the date entry of the version info XML as the unparsed string from its value attribute.
 */
using UnityEngine;
using System.Xml.Serialization;

using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.versionInfo
{
	[System.Serializable]
	public class DateItemXmlNodeVo
	{
		[SerializeField] private string myValue;
		[XmlAttribute("value")]
		public string Value 
		{ 
			get { return myValue; } 
			set { myValue = value; } 
		}
		
	}
}
