/*
 * Defines join alliance scoring settings: type, player level filter, chat activity time and
 * required alliance honor as attributes, plus score intervals from repeated scoreInterval
 * elements, each pairing a fromAmount with a score.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;
using System;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.joinAllianceScore
{
	[Serializable]
	public class JoinAllianceScoreXmlNodeVo : ItemXmlNodeVO
	{
		[SerializeField] private string type;
		[SerializeField] private int playerlevelFilter;
		[SerializeField] private int chatActivityTime;
		[SerializeField] private int requiredAllianceHonor;

		/// <summary>
		/// Each scoreInterval element becomes one entry in document order; the list is not sorted
		/// or checked here.
		/// </summary>
		[XmlElement("scoreInterval")]
		public List<ScoreIntervalXmlNodeVo> priorities = new List<ScoreIntervalXmlNodeVo>();

		[XmlAttribute("type")]
		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		[XmlAttribute("playerlevelFilter")]
		public int PlayerlevelFilter
		{
			get { return playerlevelFilter; }
			set { playerlevelFilter = value; }
		}
		
		[XmlAttribute("chatActivityTime")]
		public int ChatActivityTime
		{
			get { return chatActivityTime; }
			set { chatActivityTime = value; }
		}

		[XmlAttribute("requiredAllianceHonor")]
		public int RequiredAllianceHonor
		{
			get { return requiredAllianceHonor; }
			set { requiredAllianceHonor = value; }
		}
	}

	/// <summary>
	/// A plain pair of integer attributes; a missing attribute leaves 0.
	/// </summary>
	[Serializable]
	public class ScoreIntervalXmlNodeVo
	{
		[SerializeField] private int fromAmount;
		[SerializeField] private int score;

		[XmlAttribute("fromAmount")]
		public int FromAmount
		{
			get { return fromAmount; }
			set { fromAmount = value; }
		}

		[XmlAttribute("score")]
		public int Score
		{
			get { return score; }
			set { score = value; }
		}
	}
}
