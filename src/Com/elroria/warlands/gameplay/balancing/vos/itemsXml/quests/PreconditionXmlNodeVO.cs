/*
 * Maps one quest precondition element to its type and xmlID attributes through public fields that
 * XmlSerializer fills directly; xmlID stays 0 and type stays null when absent.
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
	public class PreconditionXmlNodeVO
	{
		public PreconditionXmlNodeVO()
		{
		}

		[XmlAttribute(AttributeName="type")]
		public string Type;
		
		[XmlAttribute(AttributeName="xmlID")]
		public int XmlID;
	}
}
