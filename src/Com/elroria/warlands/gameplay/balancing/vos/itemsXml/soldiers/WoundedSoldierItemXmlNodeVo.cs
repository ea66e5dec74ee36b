/*
 * Holds one wounded soldier type mapped from balancing XML on top of ItemXmlNodeVO, and exposes it
 * through the same IUnitItemXmlNodeVo interface as SoldierItemXmlNodeVo. Tier, regiment type name,
 * linkedSoldierID and the two recruitment times are read as attributes, and costs as child
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.military.enums;
using com.elroria.warlands.utils;
using SimpleJSON;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers
{
	[Serializable]
	public class WoundedSoldierItemXmlNodeVo : ItemXmlNodeVO, IUnitItemXmlNodeVo
	{
		public WoundedSoldierItemXmlNodeVo()
		{
		}

		public string UnitName
		{
			get
			{
				return this.Name;
			}
		}

		public MilitaryType MilitaryType
		{
			get
			{
				return MilitaryType.Soldier;
			}
		}

		/// <summary>
		/// Returns the costs field directly; this class has no separate Costs property.
		/// </summary>
		public List<CostXmlNodeVO> UnitCosts
		{
			get
			{
				return costs;
			}
		}

		[XmlAttribute(AttributeName = "regimentTypeName")]
		public string RegimentTypeName
		{
			get
			{
				return regimentTypeName;
			}
			set
			{
				regimentTypeName = value;
			}
		}

		/// <summary>
		/// Has no XmlAttribute and a private setter, so XmlSerializer skips it and only code in
		/// this class can assign it.
		/// </summary>
		public int RegimentTypeID
		{
			get;
			private set;
		}

		[XmlAttribute(AttributeName = "tier")]
		public int Tier
		{
			get
			{
				return tier;
			}
			set
			{
				tier = value;
			}
		}

		[XmlAttribute(AttributeName = "linkedSoldierID")]
		public int LinkedSoldierID
		{
			get
			{
				return linkedSoldierID;
			}
			set
			{
				linkedSoldierID = value;
			}
		}

		/// <summary>
		/// A float here, so fractional times such as 12.5 load, unlike the integer recruitmentTime
		/// of SoldierItemXmlNodeVo.
		/// </summary>
		[XmlAttribute(AttributeName = "recruitmentTime")]
		public float RecruitmentTime
		{
			get
			{
				return recruitmentTime;
			}
			set
			{
				recruitmentTime = value;
			}
		}

		[XmlAttribute(AttributeName = "minBuffedRecruitmentTime")]
		public float MinBuffedRecruitmentTime
		{
			get
			{
				return minBuffedRecruitmentTime;
			}
			set
			{
				minBuffedRecruitmentTime = value;
			}
		}

		[SerializeField]
		private string regimentTypeName;

		[XmlElement("cost")]
		public List<CostXmlNodeVO> costs = new List<CostXmlNodeVO>();

		[SerializeField]
		private int tier;

		[SerializeField]
		private int linkedSoldierID;

		[SerializeField]
		private float recruitmentTime;

		[SerializeField]
		private float minBuffedRecruitmentTime;

		int IUnitItemXmlNodeVo.Id
		{
			get
			{
				return Id;
			}
		}
	}
}
