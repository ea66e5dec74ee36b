/*
 * Marks a faction item and adds no members to the shared item node.
 */
using System.Xml.Serialization;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.factions
{
	[Serializable]
	public class FactionsItemXmlNodeVO : ItemXmlNodeVO
	{

	}
}
