/*
 * Describes one shownReward element under an event node: its position and xmlID attributes, each
 * stored in a private field that Unity also serializes, and left at 0 when the attribute is
 * missing.
 */
using System;
using com.elroria.warlands.utils;
using SimpleJSON;
using UnityEngine;
using System.Xml.Serialization;

namespace com.elroria.warlands.gameplay.balancing
{
	[Serializable]
	public class ShownRewardXmlNodeVO
	{
		public ShownRewardXmlNodeVO ()
		{
		}

		[XmlAttribute (AttributeName = "position")]
		public int Position {
			get {
				return position;
			}
			set {
				position = value;
			}
		}

		[XmlAttribute (AttributeName = "xmlID")]
		public int XmlID {
			get {
				return xmlID;
			}
			set {
				xmlID = value;
			}
		}

		[SerializeField]
		private int position;

		[SerializeField]
		private int xmlID;
	}
}
