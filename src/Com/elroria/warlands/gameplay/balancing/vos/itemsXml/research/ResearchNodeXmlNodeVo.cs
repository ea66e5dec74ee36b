/*
 * Wraps a single xmlID attribute, used by ResearchXmlNodeVo for each child and parent link; the
 * value lives in a Unity-serialized private field and defaults to 0.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.research
{
	[Serializable]
	public class ResearchNodeXmlNodeVo
	{
		public ResearchNodeXmlNodeVo()
		{
		}

		[XmlAttribute(AttributeName = "xmlID")]
		public int XmlID
		{
			get
			{
				return xmlID;
			}
			set
			{
				xmlID = value;
			}
		}

		[SerializeField]
		private int xmlID;
	}
}
