/*
 * Maps a scope entry, on top of ItemXmlNodeVO, to one xmlID attribute. XmlSerializer writes it
 * through the XmlID property into a private field, and the value is 0 when the attribute is
 * absent.
 */
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.scopes
{
	public class ScopeXmlNodeVO : ItemXmlNodeVO
	{
		public ScopeXmlNodeVO()
		{
		}
		
		[XmlAttribute(AttributeName="xmlID")]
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
