/*
 * Marks an unlockResources XML element and adds no data to ItemXmlNodeVO.
 */
using UnityEngine;
using System.Xml.Serialization;

using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.worldmaps
{
	[System.Serializable]
	public class UnlockResourcesXmlNodeVo : ItemXmlNodeVO
	{

	}
}
