/*
 * Maps a pointsEventPart child's xmlID attribute onto a Unity-serialized field; it carries no
 * other data.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
	[Serializable]
	public class PointsEventPartXmlNodeVO
	{
		[SerializeField]
		private int xmlID;

		[XmlAttribute("xmlID")]
		public int XmlID
		{
			get { return xmlID; }
			set { xmlID = value; }
		}
	}
}
