/*
 * Names one candidate time set for a time mission by its xmlID attribute; anything else is
 * inherited from ItemXmlNodeVO.
 */
using UnityEngine;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;

using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions
{
	[System.Serializable]
	public class TimeMissionsPossibleTimeSetXmlNodeVO:ItemXmlNodeVO
	{

		[XmlAttribute("xmlID")]
		public int XmlID;
	}
}
