/*
 * Holds one time set for time missions, whose only value of its own is the duration, read as an
 * integer from the duration attribute.
 */
using UnityEngine;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;

using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions
{
	[System.Serializable]
	public class TimeMissionsTimeSetXmlNodeVO:ItemXmlNodeVO
	{
		[SerializeField] private int duration;
		[XmlAttribute("duration")]
		public int Duration
		{
			get { return duration; }
			set { duration = value; } 
		}
	}
}
