/*
 * Describes one prime-day offer from item XML: group and scale type names, a player level range, a
 * paying-user flag, a lifetime spend range, a c2AmountForReward value, a buy limit and a profit
 * figure, plus repeated reward children. Every scalar lives in a Unity-serialized private field
 * behind a property that maps it to an XML attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.primeDay
{
	[Serializable]
	public class PrimeDayXmlNodeVO:ItemXmlNodeVO
	{
		[SerializeField]
		private String groupName;

		[SerializeField]
		private String scaleType;

		/// <summary>
		/// Rewards appear as repeated reward children directly under the node; the list starts
		/// empty and the Reward property returns this same instance.
		/// </summary>
		[XmlElement("reward")]
		public List<RewardXmlNodeVO> reward = new List<RewardXmlNodeVO>();

		[SerializeField]
		private int minLevel;

		[SerializeField]
		private int maxLevel;

		[SerializeField]
		private Boolean isPayUser;

		[SerializeField]
		private int lifetimeSpendMin;

		[SerializeField]
		private int lifetimeSpendMax;

		[SerializeField]
		private int c2AmountForReward;
		
		[SerializeField]
		private int buyLimit;

		[SerializeField]
		private int showProfit;


		[XmlAttribute("groupName")]
		public String GroupName
		{
			get{ return groupName; }
			set{ groupName = value; }
		}

		[XmlAttribute("scaleType")]
		public String ScaleType
		{
			get{ return scaleType; }
			set{ scaleType = value; }
		}

		[XmlAttribute("minLevel")]
		public int MinLevel {
			get { return minLevel; }
			set { minLevel = value; }
		}

		[XmlAttribute("maxLevel")]
		public int MaxLevel {
			get { return maxLevel; }
			set { maxLevel = value; }
		}

		/// <summary>
		/// The attribute name is isPayuser with a lower-case u, and as an xs:boolean it accepts
		/// true, false, 1 or 0.
		/// </summary>
		[XmlAttribute("isPayuser")]
		public Boolean IsPayUser
		{
			get{ return isPayUser; }
			set{ isPayUser = value; }
		}

		[XmlAttribute("lifetimeSpendMin")]
		public int LifetimeSpendMin
		{
			get{ return lifetimeSpendMin; }
			set{ lifetimeSpendMin = value; }
		}

		[XmlAttribute("lifetimeSpendMax")]
		public int LifetimeSpendMax
		{
			get{ return lifetimeSpendMax; }
			set{ lifetimeSpendMax = value; }
		}

		[XmlAttribute("c2AmountForReward")]
		public int C2AmountForReward
		{
			get{ return c2AmountForReward; }
			set{ c2AmountForReward = value; }
		}

		[XmlAttribute("buyLimit")]
		public int BuyLimit
		{
			get{ return buyLimit; }
			set{ buyLimit = value; }
		}

		/// <summary>
		/// Read from the shownProfit attribute, not showProfit.
		/// </summary>
		[XmlAttribute("shownProfit")]
		public int ShowProfit
		{
			get{ return showProfit; }
			set{ showProfit = value; }
		}

		public List<RewardXmlNodeVO> Reward
		{
			get{ return reward;}
			}
	}
}
