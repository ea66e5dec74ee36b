/*
 * Describes a special-event package: reward type, player level range, sort order and per-order
 * amount cap as attributes, plus a single cost child and a single reward child. The reward child
 * feeds both the balancing-model lookup in GetEventPackageRewardType and the TotalAmount product.
 * A package read from XML without a reward element therefore makes both throw a
 * NullReferenceException.
 */
using System;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
using UnityEngine;

namespace com.elroria.warlands.gameplay.specialEvents.model
{
	[Serializable]
	public class EventPackageXmlNodeVO : ItemXmlNodeVO
	{
		[SerializeField]
		private string rewardType;
		[SerializeField]
		private int minPlayerLevel;
		[SerializeField]
		private int maxPlayerLevel;
		[SerializeField]
		private int sortOrder;
		[SerializeField]
		private int maxAmountPerOrder;
		[SerializeField]
		private CostXmlNodeVO costXmlNodeVO;
		[SerializeField]
		private QuestRewardXmlNodeVO rewardXmlNodeVO;

		[XmlAttribute ("rewardType")]
		public string RewardType {
			get { return rewardType; }
			set { rewardType = value; }
		}

		[XmlAttribute ("minPlayerLevel")]
		public int MinPlayerLevel {
			get { return minPlayerLevel; }
			set { minPlayerLevel = value; }
		}

		[XmlAttribute ("maxPlayerLevel")]
		public int MaxPlayerLevel {
			get { return maxPlayerLevel; }
			set { maxPlayerLevel = value; }
		}

		[XmlAttribute ("sortOrder")]
		public int SortOrder {
			get { return sortOrder; }
			set { sortOrder = value; }
		}

		[XmlAttribute ("maxAmountPerOrder")]
		public int MaxAmountPerOrder {
			get { return maxAmountPerOrder; }
			set { maxAmountPerOrder = value; }
		}

		[XmlElement ("cost")]
		public CostXmlNodeVO CostXmlNodeVO {
			get{ return costXmlNodeVO; }
			set{ costXmlNodeVO = value; }
		}

		[XmlElement ("reward")]
		public QuestRewardXmlNodeVO RewardXmlNodeVO {
			get{ return rewardXmlNodeVO; }
			set{ rewardXmlNodeVO = value; }
		}

		/// <summary>
		/// Resolves the reward's XmlID to a PropertyItemXmlNodeVO through the given model's
		/// GetPropertyItemVOById.
		/// </summary>
		public PropertyItemXmlNodeVO GetEventPackageRewardType(BalancingXmlModel balancingXmlModel)
		{
            return balancingXmlModel.GetPropertyItemVOById(this.RewardXmlNodeVO.XmlID);
		}

		/// <summary>
		/// Multiplies the per-order cap by the reward amount: 5 per order and 20 per reward give
		/// 100.
		/// </summary>
		public float TotalAmount
		{
			get
			{
				return MaxAmountPerOrder*RewardXmlNodeVO.Amount;
			}
		}
	}
}
