/*
 * Holds one level of a research entry mapped from balancing XML on top of ItemXmlNodeVO, and
 * exposed through IResearchLevelXmlNodeVo. Its integer attributes each pass through a property to
 * a private field that Unity also serializes, and they stay 0 when absent. These cover level,
 * research and building links, honor and research-count requirements, duration and the upgrade
 * target. Repeated buff and cost child elements fill the buffs and costs lists, which Buffs and
 * Costs expose for reading and replacement.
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

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.research
{
	[Serializable]
	public class ResearchLevelXmlNodeVo : ItemXmlNodeVO, IResearchLevelXmlNodeVo
	{
		public ResearchLevelXmlNodeVo()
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

		[XmlAttribute(AttributeName = "requiredAllianceHonor")]
		public int RequiredAllianceHonor
		{
			get
			{
				return requiredAllianceHonor;
			}
			set
			{
				requiredAllianceHonor = value;
			}
		}

		[XmlAttribute(AttributeName = "researchID")]
		public int ResearchID
		{
			get
			{
				return researchID;
			}
			set
			{
				researchID = value;
			}
		}

		/// <summary>
		/// Each buff child element becomes one entry, with no wrapper element; the list starts
		/// empty, so a level without buffs yields an empty list, not null.
		/// </summary>
		[XmlElement("buff")]
		public List<BuffXmlNodeVO> buffs = new List<BuffXmlNodeVO>();

		[XmlElement("cost")]
		public List<CostXmlNodeVO> costs = new List<CostXmlNodeVO>();

		[XmlAttribute(AttributeName = "upgradeToID")]
		public int UpgradeToID
		{
			get
			{
				return upgradeToID;
			}
			set
			{
				upgradeToID = value;
			}
		}

		[XmlAttribute(AttributeName = "researchDuration")]
		public int ResearchDuration
		{
			get
			{
				return researchDuration;
			}
			set
			{
				researchDuration = value;
			}
		}

		[XmlAttribute(AttributeName = "requiredResearchesFromParents")]
		public int RequiredResearchesFromParents
		{
			get
			{
				return requiredResearchesFromParents;
			}
			set
			{
				requiredResearchesFromParents = value;
			}
		}

		[XmlAttribute(AttributeName = "requiredResearchesThisTree")]
		public int RequiredResearchesThisTree
		{
			get
			{
				return requiredResearchesThisTree;
			}
			set
			{
				requiredResearchesThisTree = value;
			}
		}

		[XmlAttribute(AttributeName = "requiredResearchID")]
		public int RequiredResearchID
		{
			get
			{
				return requiredResearchID;
			}
			set
			{
				requiredResearchID = value;
			}
		}

		/// <summary>
		/// Returns and replaces the same list object as the buffs field; after assigning a new
		/// list, anyone holding the old reference keeps the old list.
		/// </summary>
		public List<BuffXmlNodeVO> Buffs
		{
			get
			{
				return buffs;
			}

			set
			{
				buffs = value;
			}
		}

		public List<CostXmlNodeVO> Costs
		{
			get
			{
				return costs;
			}

			set
			{
				costs = value;
			}
		}

		/// <summary>
		/// Explicit interface member, reachable only through an IResearchLevelXmlNodeVo reference;
		/// it reads and writes the class's own Id, so both views share one value.
		/// </summary>
		int IResearchLevelXmlNodeVo.Id
		{
			get
			{
				return Id;
			}
			set
			{
				Id = value;
			}
		}

		[SerializeField]
		private int requiredAllianceHonor;

		[SerializeField]
		private int requiredResearchesThisTree;

		[SerializeField]
		private int level;

		[SerializeField]
		private int requiredBuildingID;

		[SerializeField]
		private int researchID;

		[SerializeField]
		private int upgradeToID;

		[SerializeField]
		private int researchDuration;

		[SerializeField]
		private int requiredResearchesFromParents;

		[SerializeField]
		private int requiredResearchID;
	}
}
