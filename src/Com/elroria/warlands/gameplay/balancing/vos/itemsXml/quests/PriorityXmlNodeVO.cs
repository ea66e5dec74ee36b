/*
 * Maps one quest priority element, pairing a value with the fromPlayerLevelOn attribute; both are
 * public fields that XmlSerializer fills directly, and both default to 0 when missing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests
{
	[Serializable]
	public class PriorityXmlNodeVO
	{
		public PriorityXmlNodeVO()
		{
		}
		
		[XmlAttribute(AttributeName="fromPlayerLevelOn")]
		public int FromPlayerLevelOn;
		
		[XmlAttribute(AttributeName="value")]
		public int Value;
	}
}
