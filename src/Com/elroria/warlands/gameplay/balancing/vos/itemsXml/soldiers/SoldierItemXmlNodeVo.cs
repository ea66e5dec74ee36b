/*
 * Holds one soldier type mapped from balancing XML on top of ItemXmlNodeVO, and presents it
 * through IUnitItemXmlNodeVo. Its attributes cover food consumption, group, recruitment time and
 * its buffed minimum, regiment type, honor and fear levels, tier, the barracks requirement and
 * menu visibility. Each is kept in a private field that Unity also serializes. Cost child elements
 * fill costs, and the interface members at the end are read-only views over these values.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.Networking.NetworkSystem;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.utils;
using SimpleJSON;
using com.elroria.warlands.gameplay.military.enums;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers
{
	[Serializable]
	public class SoldierItemXmlNodeVo : ItemXmlNodeVO, IUnitItemXmlNodeVo
	{
		public SoldierItemXmlNodeVo()
		{
		}

		[XmlAttribute(AttributeName = "foodConsumption")]
		public int FoodConsumption
		{
			get
			{
				return foodConsumption;
			}
			set
			{
				foodConsumption = value;
			}
		}

		[XmlAttribute(AttributeName = "group")]
		public string Group
		{
			get
			{
				return group;
			}
			set
			{
				group = value;
			}
		}

		/// <summary>
		/// Read as an integer, whereas WoundedSoldierItemXmlNodeVo reads the same attribute name as
		/// a float; a value such as 12.5 fails to parse here.
		/// </summary>
		[XmlAttribute(AttributeName = "recruitmentTime")]
		public int RecruitmentTime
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

		[XmlAttribute(AttributeName = "regimentTypeID")]
		public int RegimentTypeID
		{
			get
			{
				return regimentTypeID;
			}
			set
			{
				regimentTypeID = value;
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
		/// One entry per cost child element, with no wrapper element; the list starts empty, so a
		/// soldier with no costs has an empty list.
		/// </summary>
		[XmlElement("cost")]
		public List<CostXmlNodeVO> costs = new List<CostXmlNodeVO>();

		[XmlAttribute(AttributeName = "honorLevel")]
		public int HonorLevel
		{
			get
			{
				return honorLevel;
			}
			set
			{
				honorLevel = value;
			}
		}

		[XmlAttribute(AttributeName = "fearLevel")]
		public int FearLevel
		{
			get
			{
				return fearLevel;
			}
			set
			{
				fearLevel = value;
			}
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

		[XmlAttribute(AttributeName = "requiredBarracksLevel")]
		public int RequiredBarracksLevel
		{
			get
			{
				return requiredBarracksLevel;
			}
			set
			{
				requiredBarracksLevel = value;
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

		/// <summary>
		/// Accepts only true, false, 1 or 0; a missing attribute leaves false.
		/// </summary>
		[XmlAttribute(AttributeName = "hideInMilitaryMenu")]
		public bool HideInMilitaryMenu
		{
			get
			{
				return hideInMilitaryMenu;
			}
			set
			{
				hideInMilitaryMenu = value;
			}
		}

		[SerializeField]
		private int foodConsumption;

		[SerializeField]
		private string group;

		[SerializeField]
		private int recruitmentTime;

		[SerializeField]
		private int regimentTypeID;

		[SerializeField]
		private string regimentTypeName;

		[SerializeField]
		private int honorLevel;

		[SerializeField]
		private int fearLevel;

		[SerializeField]
		private int tier;

		[SerializeField]
		private float minBuffedRecruitmentTime;

		[SerializeField]
		private bool hideInMilitaryMenu;

		[SerializeField]
		private int requiredBarracksLevel;

		public List<CostXmlNodeVO> Costs
		{
			get
			{
				return costs;
			}
		}

		/// <summary>
		/// Returns the Name this class inherits, so UnitName follows the base node rather than a
		/// separate attribute.
		/// </summary>
		public string UnitName
		{
			get
			{
				return this.Name;
			}
		}

		/// <summary>
		/// Always Soldier, matching the soldier level and wounded soldier classes.
		/// </summary>
		public MilitaryType MilitaryType
		{
			get
			{
				return MilitaryType.Soldier;
			}
		}

		public List<CostXmlNodeVO> UnitCosts
		{
			get
			{
				return Costs;
			}
		}

		int IUnitItemXmlNodeVo.Id
		{
			get
			{
				return Id;
			}
		}
	}
}
