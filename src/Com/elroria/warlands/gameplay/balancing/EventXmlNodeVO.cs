/*
 * Holds one event entry mapped from balancing XML for XmlSerializer, on top of what ItemXmlNodeVO
 * supplies: the type, eventCamp, buildingID and serverID attributes plus any shownReward children.
 * Each attribute property passes through to a private field that Unity also serializes, so XML
 * loading and Unity serialization fill the same storage.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.utils;
using SimpleJSON;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.Networking.NetworkSystem;
using System.Xml;

namespace com.elroria.warlands.gameplay.balancing
{
	[Serializable]
	public class EventXmlNodeVO:ItemXmlNodeVO
	{
		public EventXmlNodeVO ()
		{

		}

		[XmlAttribute(AttributeName="type")]
		public string Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}

		[XmlAttribute(AttributeName="eventCamp")]
		public string EventCamp
		{
			get
			{
				return eventCamp;
			}
			set
			{
				eventCamp = value;
			}
		}

		[XmlAttribute (AttributeName = "buildingID")]
		public int BuildingID {
			get {
				return buildingID;
			}
			set {
				buildingID = value;
			}
		}

		[XmlAttribute (AttributeName = "serverID")]
		public int ServerID {
			get {
				return serverID;
			}
			set {
				serverID = value;
			}
		}

		/// <summary>
		/// Each shownReward child becomes one entry, with no wrapper element; the list starts
		/// empty, so a node without any stays empty rather than null.
		/// </summary>
		[XmlElement(ElementName="shownReward")]
		public List<ShownRewardXmlNodeVO> ShownRewards = new List<ShownRewardXmlNodeVO>();

		[SerializeField]
		private int buildingID;

		[SerializeField]
		private int serverID;

		[SerializeField]
		private string eventCamp;

		[SerializeField]
		private string type;
	}
}
