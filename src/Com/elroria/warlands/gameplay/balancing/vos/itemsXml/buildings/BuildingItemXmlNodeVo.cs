/*
 * Holds one building entry read from the balancing XML by XmlSerializer. Scalar settings arrive as
 * attributes through the public properties, which store into private fields marked for Unity
 * serialization. Repeated buff and cost child elements fill the two lists. The kingdom list is not
 * read directly: the availableInKingdoms attribute passes through AvaibleInKingdomIdsParse, which
 * converts between the '#'-separated text and AvailableInKingdomIds. TryGetBuffById then searches
 * the loaded buffs.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.utils;
using UnityEngine;
using System.Xml.Serialization;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings
{
	[System.Serializable]
	public class BuildingItemXmlNodeVo : ItemXmlNodeVO
	{
		/// <summary>
		/// Backing fields are private, so XmlSerializer ignores them and the XML reaches them only
		/// through the attributed properties below, while SerializeField lets Unity store the same
		/// values.
		/// </summary>
		[SerializeField] private int upgradeBuildingID;
		[SerializeField] private int downgradeBuildingId;
		[SerializeField] private int level;
		[SerializeField] private int buildingGroupID;
		[SerializeField] private int assetLevel;
		[SerializeField] private string shopCategory;
		[SerializeField] private string group;
		[SerializeField] private int width;
		[SerializeField] private int height;
		[SerializeField] private bool demolishable;
		[SerializeField] private bool moveable;
		[SerializeField] private bool burnable;
		[SerializeField] private bool onlyInEvent;
		[SerializeField] private int requiredLevel;
		[SerializeField] private int buildDuration;
		[SerializeField] private int maximumCount;

		/// <summary>
		/// Excluded from XML so that only the AvaibleInKingdomIdsParse setter fills it; the
		/// initializer keeps it an empty list rather than null when the attribute is absent.
		/// </summary>
		[XmlIgnore]
		public List<int> AvailableInKingdomIds = new List<int>();

		/// <summary>
		/// XmlElement on a list means each &lt;buff&gt; child is read straight into it, with no
		/// wrapping element.
		/// </summary>
		[XmlElement("buff")]
		public List<BuffXmlNodeVO> Buffs = new List<BuffXmlNodeVO>();

		[XmlElement("cost")]
		public List<BuildingCostXmlNodeVO> Costs = new List<BuildingCostXmlNodeVO>();

		[XmlAttribute("upgradeBuildingID")]
		public int UpgradeBuildingID
		{
			get { return upgradeBuildingID;}
			set { upgradeBuildingID = value; }
		}

		/// <summary>
		/// The XML attribute is spelled downgradeBuildingID, unlike the property, so changing the
		/// attribute string stops this value from loading.
		/// </summary>
		[XmlAttribute("downgradeBuildingID")]
		public int DowngradeBuildingId
		{
			get { return downgradeBuildingId; }
			set { downgradeBuildingId = value; }
		}

		[XmlAttribute("level")]
		public int Level
		{
			get { return level; }
			set { level = value; }
		}

		[XmlAttribute("buildingGroupID")]
		public int BuildingGroupID
		{
			get { return buildingGroupID; }
			set { buildingGroupID = value; }
		}

		[XmlAttribute("shopCategory")]
		public string ShopCategory
		{
			get { return shopCategory; }
			set { shopCategory = value; }
		}

		[XmlAttribute("group")]
		public string Group
		{
			get { return group; }
			set { group = value; }
		}

		/// <summary>
		/// Read from the attribute named asset, not assetLevel.
		/// </summary>
		[XmlAttribute("asset")]
		public int AssetLevel
		{
			get { return assetLevel; }
			set { assetLevel = value; }
		}

		[XmlAttribute("width")]
		public int Width
		{
			get { return width; }
			set { width = value; }
		}

		[XmlAttribute("height")]
		public int Height
		{
			get { return height; }
			set { height = value; }
		}

		[XmlAttribute("demolishable")]
		public bool Demolishable
		{
			get { return demolishable; }
			set { demolishable = value; }
		}

		[XmlAttribute("burnable")]
		public bool Burnable
		{
			get { return burnable; }
			set { burnable = value; }
		}

		[XmlAttribute("moveable")]
		public bool Moveable
		{
			get { return moveable; }
			set { moveable = value; }
		}

		[XmlAttribute("onlyInEvent")]
		public bool OnlyInEvent
		{
			get { return onlyInEvent; }
			set { onlyInEvent = value; }
		}

		[XmlAttribute("requiredLevel")]
		public int RequiredLevel
		{
			get { return requiredLevel; }
			set { requiredLevel = value; }
		}

		[XmlAttribute("buildDuration")]
		public int BuildDuration
		{
			get { return buildDuration; }
			set { buildDuration = value; }
		}

		[XmlAttribute("maximumCount")]
		public int MaximumCount
		{
			get { return maximumCount; }
			set { maximumCount = value; }
		}

		/// <summary>
		/// Each assignment replaces AvailableInKingdomIds with a new list that
		/// StringToArrayConverter builds from the '#'-separated text, and reading joins the current
		/// list back with '#'.
		/// </summary>
		[XmlAttribute("availableInKingdoms")]
		public string AvaibleInKingdomIdsParse
		{
			get
			{
				return StringToArrayConverter.ToSeparatedString(AvailableInKingdomIds, '#');
			}
			set
			{
				AvailableInKingdomIds = StringToArrayConverter.SplitToIntsList(value, '#');
			}
		}

		/// <summary>
		/// Scans Buffs in order and returns the first whose PropertyID matches, so a later
		/// duplicate is never returned; on no match buff is set to null and the result is false.
		/// </summary>
		public bool TryGetBuffById(int propertyId, out BuffXmlNodeVO buff)
		{
			for (int i=0; i<Buffs.Count; i++)
			{
				if(Buffs[i].PropertyID == propertyId)
				{
					buff = Buffs[i];
					return true;
				}
			}

			buff = null;
			return false;
		}
	}
}
