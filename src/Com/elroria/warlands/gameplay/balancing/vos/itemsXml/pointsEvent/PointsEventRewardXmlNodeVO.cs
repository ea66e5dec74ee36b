/*
 * Maps one pointsEventReward child: reward step, xmlID, amount and an optional visibility
 * attribute.
 */
using System;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.rewards.vo;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent
{
	[Serializable]
	public class PointsEventRewardXmlNodeVO
	{
		[SerializeField]
		private int rewardStep;

		[SerializeField]
		private int xmlId;

		[SerializeField]
		private int amount;

		[SerializeField]
		private String hidden;

		[XmlAttribute("rewardStep")]
		public int RewardStep
		{
			get { return rewardStep; }
			set { rewardStep = value; }
		}

		[XmlAttribute("xmlID")]
		public int XmlId
		{
			get { return xmlId; }
			set { xmlId = value; }
		}

		[XmlAttribute("amount")]
		public int Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		/// <summary>
		/// The XML attribute is named visibility, although the property and field are named Hidden.
		/// </summary>
		[XmlAttribute("visibility")]
		public String Hidden
		{
			get { return hidden; }
			set { hidden = value; }
		}


		/// <summary>
		/// Any non-empty visibility value marks the reward hidden, whatever its text; only an
		/// absent or empty attribute leaves it shown.
		/// </summary>
		public Boolean IsHidden
		{
			get { return !String.IsNullOrEmpty(Hidden); }
		}

	}
}
