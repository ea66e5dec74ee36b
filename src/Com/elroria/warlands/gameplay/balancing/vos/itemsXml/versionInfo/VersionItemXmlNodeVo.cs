/*
 * Holds the version entry of the version info XML as the unparsed string from its value attribute.
 */
using UnityEngine;
using System.Xml.Serialization;

using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.versionInfo
{
	[System.Serializable]
	public class VersionItemXmlNodeVo
	{
		[SerializeField] private string myvalue;
		[XmlAttribute("value")]
		public string Value 
		{ 
			get { return myvalue; } 
			set { myvalue = value; } 
		}
		
	}
}
