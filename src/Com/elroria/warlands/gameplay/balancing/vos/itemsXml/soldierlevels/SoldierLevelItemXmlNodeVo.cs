/*
 * Holds one level of a soldier type mapped from balancing XML on top of ItemXmlNodeVO. Its
 * attributes give the soldier, neighbouring level IDs, upgrade duration, required building, and
 * float ranking and damage values, each stored in a private field that Unity also serializes.
 * Repeated buff and cost elements fill the buffs and costs lists. The IUnitLevelItemXmlNodeVo
 * members at the end are read-only aliases over these values.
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

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels
{
	[Serializable]
	public class SoldierLevelItemXmlNodeVo : ItemXmlNodeVO, IUnitLevelItemXmlNodeVo
	{
		public SoldierLevelItemXmlNodeVo()
		{
		}

		[XmlAttribute(AttributeName = "level")]
		public int Level
		{
			get
			{
				return level;
			}
			set
			{
				level = value;
			}
		}

		[XmlAttribute(AttributeName = "soldierID")]
		public int SoldierID
		{
			get
			{
				return soldierID;
			}
			set
			{
				soldierID = value;
			}
		}

		/// <summary>
		/// The XML name is upgradeSoldierlevelID with a lower-case l, unlike the property name;
		/// only the attribute name has to match the file.
		/// </summary>
		[XmlAttribute(AttributeName = "upgradeSoldierlevelID")]
		public int UpgradeSoldierLevelID
		{
			get
			{
				return upgradeSoldierLevelID;
			}
			set
			{
				upgradeSoldierLevelID = value;
			}
		}

		[XmlAttribute(AttributeName = "downgradeSoldierlevelID")]
		public int DowngradeSoldierlevelID
		{
			get
			{
				return downgradeSoldierlevelID;
			}
			set
			{
				downgradeSoldierlevelID = value;
			}
		}

		[XmlAttribute(AttributeName = "upgradeDuration")]
		public int UpgradeDuration
		{
			get
			{
				return upgradeDuration;
			}
			set
			{
				upgradeDuration = value;
			}
		}

		[XmlElement("buff")]
		public List<BuffXmlNodeVO> buffs = new List<BuffXmlNodeVO>();

		[XmlElement("cost")]
		public List<CostXmlNodeVO> costs = new List<CostXmlNodeVO>();

		/// <summary>
		/// Exposes the buffs field without a setter, unlike the research level class, so callers
		/// can change the list's contents but cannot swap the list.
		/// </summary>
		public List<BuffXmlNodeVO> Buffs
		{
			get
			{
				return buffs;
			}
		}

		public List<CostXmlNodeVO> Costs
		{
			get
			{
				return costs;
			}
		}

		[XmlAttribute(AttributeName = "requiredBuildingID")]
		public int RequiredBuildingID
		{
			get
			{
				return requiredBuildingID;
			}
			set
			{
				requiredBuildingID = value;
			}
		}

		/// <summary>
		/// Float attributes are parsed with invariant culture, so 1.5 is valid and 1,5 is not.
		/// </summary>
		[XmlAttribute(AttributeName = "rankingPointsAsDefeatedAttacker")]
		public float RankingPointsAsDefeatedAttacker
		{
			get
			{
				return rankingPointsAsDefeatedAttacker;
			}
			set
			{
				rankingPointsAsDefeatedAttacker = value;
			}
		}

		[XmlAttribute(AttributeName = "rankingPointsAsDefeatedDefender")]
		public float RankingPointsAsDefeatedDefender
		{
			get
			{
				return rankingPointsAsDefeatedDefender;
			}
			set
			{
				rankingPointsAsDefeatedDefender = value;
			}
		}

		[XmlAttribute(AttributeName = "buildingDamage")]
		public float BuildingDamage
		{
			get
			{
				return buildingDamage;
			}
			set
			{
				buildingDamage = value;
			}
		}

		[SerializeField]
		private int level;

		[SerializeField]
		private int soldierID;

		[SerializeField]
		private int upgradeSoldierLevelID;

		[SerializeField]
		private int downgradeSoldierlevelID;

		[SerializeField]
		private int upgradeDuration;

		[SerializeField]
		private int requiredBuildingID;

		[SerializeField]
		private float rankingPointsAsDefeatedAttacker;

		[SerializeField]
		private float rankingPointsAsDefeatedDefender;

		[SerializeField]
		private float buildingDamage;

		public int UnitId
		{
			get
			{
				return SoldierID;
			}
		}

		public int UpgradeUnitLevelId
		{
			get
			{
				return UpgradeSoldierLevelID;
			}
		}

		public int DowngradeUnitLevelId
		{
			get
			{
				return DowngradeSoldierlevelID;
			}
		}

		/// <summary>
		/// Fixed to Soldier for every instance, whatever the XML contains.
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

		public List<BuffXmlNodeVO> UnitBuffs
		{
			get
			{
				return Buffs;
			}
		}

		/// <summary>
		/// Explicit interface member that only reads the class's Id; through the interface it
		/// cannot be set.
		/// </summary>
		int IUnitLevelItemXmlNodeVo.Id
		{
			get
			{
				return Id;
			}
		}
	}
}
