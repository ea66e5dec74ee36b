/*
 * Holds one quest entry mapped from balancing XML on top of ItemXmlNodeVO. Scalar attributes pass
 * straight through properties to private fields that Unity also serializes. The restrictedTo,
 * shownIn and targetIDs attributes arrive as '#'-separated text, and their string properties
 * convert between that text and the public lists RestrictedTo, ShownIn and TargetIDs through
 * StringToArrayConverter. Child precondition, reward and priority elements collect into their own
 * lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests
{
	[Serializable]
	public class QuestsItemXmlNodeVO : ItemXmlNodeVO
	{
		public QuestsItemXmlNodeVO()
		{
		}

		[XmlAttribute(AttributeName="category")]
		public string Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
			}
		}

		/// <summary>
		/// One entry per precondition child element, with no wrapper element; the list is
		/// initialised so a quest without preconditions has an empty list rather than null.
		/// </summary>
		[XmlElement(ElementName="precondition")]
		public List<PreconditionXmlNodeVO> Preconditions = new List<PreconditionXmlNodeVO>();

		/// <summary>
		/// XmlSerializer reads this as xsd:boolean, so only true, false, 1 or 0 are accepted; any
		/// other text makes deserialization fail.
		/// </summary>
		[XmlAttribute(AttributeName="isClientControlled")]
		public bool IsClientControlled
		{
			get
			{
				return isClientControlled;
			}
			set
			{
				isClientControlled = value;
			}
		}

		[XmlAttribute(AttributeName="restrictedTo")]
		public string RestrictedToParse
		{
			// Rebuilds the attribute text from the list on every read, so serializing back out
			// reflects any change made to RestrictedTo.
			get
			{
				return StringToArrayConverter.ToSeparatedString<string>(this.RestrictedTo, '#');
			}
			// Replaces the whole list rather than adding to it, so only the most recently assigned
			// text survives.
			set
			{
				this.RestrictedTo = StringToArrayConverter.SplitToStringsList(value, '#');
			}
		}

		[XmlElement(ElementName="reward")]
		public List<QuestRewardXmlNodeVO> Rewards = new List<QuestRewardXmlNodeVO>();

		[XmlElement(ElementName="priority")]
		public List<PriorityXmlNodeVO> Priorities = new List<PriorityXmlNodeVO>();

		[XmlAttribute(AttributeName="shownIn")]
		public string ShownInParsed
		{
			get
			{
				return StringToArrayConverter.ToSeparatedString<int>(this.ShownIn, '#');
			}
			set
			{
				this.ShownIn = StringToArrayConverter.SplitToIntsList(value, '#');
			}
		}

		[XmlAttribute(AttributeName="rewardTo")]
		public int RewardTo
		{
			get
			{
				return rewardTo;
			}
			set
			{
				rewardTo = value;
			}
		}

		[XmlAttribute(AttributeName="taskType")]
		public string TaskType
		{
			get
			{
				return taskType;
			}
			set
			{
				taskType = value;
			}
		}

		/// <summary>
		/// Works like shownIn: the setter stores the integers split from the '#'-separated text in
		/// TargetIDs, and the getter joins them back.
		/// </summary>
		[XmlAttribute(AttributeName="targetIDs")]
		public string TargetIDsParse
		{
			get
			{
				return StringToArrayConverter.ToSeparatedString<int>(this.TargetIDs, '#');
			}
			set
			{
				this.TargetIDs = StringToArrayConverter.SplitToIntsList(value, '#');
			}
		}

		[XmlAttribute(AttributeName="amount")]
		public int Amount
		{
			get
			{
				return amount;
			}
			set
			{
				amount = value;
			}
		}

		[XmlAttribute(AttributeName="textIdPart")]
		public string TextIdPart
		{
			get
			{
				return textIdPart;
			}
			set
			{
				textIdPart = value;
			}
		}

		[XmlAttribute(AttributeName="textPlaceholderStructure")]
		public string TextPlaceholderStructure
		{
			get
			{
				return textPlaceholderStructure;
			}
			set
			{
				textPlaceholderStructure = value;
			}
		}

		[XmlAttribute(AttributeName="isHidden")]
		public bool IsHidden
		{
			get
			{
				return ishidden;
			}
			set
			{
				ishidden = value;
			}
		}

		public List<string> RestrictedTo = new List<string>();

		public List<int> ShownIn = new List<int>();

		public List<int> TargetIDs = new List<int>();

		[SerializeField]
		private string category;

		[SerializeField]
		private bool isClientControlled;

		[SerializeField]
		private int rewardTo;

		[SerializeField]
		private string taskType;

		[SerializeField]
		private int amount;

		[SerializeField]
		private string textIdPart;

		[SerializeField]
		private string textPlaceholderStructure;

		[SerializeField]
		private bool ishidden;
	}
}
