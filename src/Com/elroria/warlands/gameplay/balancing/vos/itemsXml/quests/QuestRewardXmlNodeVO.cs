/*
 * Extends RewardXmlNodeVO with the rewardType and visibility attributes of a quest reward element,
 * and derives a hidden flag from visibility.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests
{
	[Serializable]
	public class QuestRewardXmlNodeVO : RewardXmlNodeVO
	{
		public QuestRewardXmlNodeVO()
		{
		}
		
		[XmlAttribute(AttributeName="rewardType")]
		public string RewardType;

		[XmlAttribute(AttributeName="visibility")]
		public string Visibility;

		/// <summary>
		/// True whenever visibility holds any text at all: visibility="x" gives true, while a
		/// missing attribute leaves null and gives false. The text itself is never checked.
		/// </summary>
		public bool IsHidden
		{
			get
			{
				return !string.IsNullOrEmpty(Visibility);
			}
		}
	}
}
