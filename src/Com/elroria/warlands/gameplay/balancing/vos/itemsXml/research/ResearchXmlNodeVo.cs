/*
 * Holds one research tree node mapped from balancing XML on top of ItemXmlNodeVO. It carries the
 * positionX, positionY, graphName and lastResearchID attributes, plus links to other nodes. Scalar
 * attributes pass through properties to private fields that Unity also serializes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.research
{
	[Serializable]
	public class ResearchXmlNodeVo : ItemXmlNodeVO
	{
		public ResearchXmlNodeVo()
		{
		}

		[XmlAttribute(AttributeName = "positionX")]
		public int PositionX
		{
			get
			{
				return positionX;
			}
			set
			{
				positionX = value;
			}
		}

		[XmlAttribute(AttributeName = "positionY")]
		public int PositionY
		{
			get
			{
				return positionY;
			}
			set
			{
				positionY = value;
			}
		}

		[XmlAttribute(AttributeName = "graphName")]
		public string GraphName
		{
			get
			{
				return graphName;
			}
			set
			{
				graphName = value;
			}
		}

		[XmlAttribute(AttributeName = "lastResearchID")]
		public int LastResearchID
		{
			get
			{
				return lastResearchID;
			}
			set
			{
				lastResearchID = value;
			}
		}

		/// <summary>
		/// The two element names differ in case, childNodeID versus parentNodeId. XML names are
		/// case-sensitive, so each list only collects elements spelled exactly this way.
		/// </summary>
		[XmlElement("childNodeID")]
		public List<ResearchNodeXmlNodeVo> Childs = new List<ResearchNodeXmlNodeVo>();

		[XmlElement("parentNodeId")]
		public List<ResearchNodeXmlNodeVo> Parents = new List<ResearchNodeXmlNodeVo>();

		[SerializeField]
		private int positionX;

		[SerializeField]
		private int positionY;

		[SerializeField]
		private string graphName;

		[SerializeField]
		private int lastResearchID;
	}
}
