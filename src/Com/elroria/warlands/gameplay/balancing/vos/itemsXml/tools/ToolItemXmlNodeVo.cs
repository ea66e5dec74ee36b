/*
 * Describes one tool type from balancing XML, with its attributes mapped through properties onto
 * private Unity-serialized fields and its repeated cost elements read into a list. It also
 * implements IUnitItemXmlNodeVo so that code written against that interface can read a tool entry.
 * The unit name comes from the inherited Name and the military type is fixed to Tool. The unit
 * costs are the same list as Costs, and the interface Id is the inherited Id.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.military.enums;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools
{
	[System.Serializable]
	public class ToolItemXmlNodeVo  : ItemXmlNodeVO, IUnitItemXmlNodeVo {

        [SerializeField] private int regimentTypeID;
        [SerializeField] private string group;
        [SerializeField] private string regimentTypeName;
        [SerializeField] private string fightType;
        [SerializeField] private int tier;
        /// <summary>
        /// Kept as the raw attribute string; nothing in this class parses it.
        /// </summary>
        [SerializeField] private string availableInShops;
        [SerializeField] private int productionTime;
        [SerializeField] private bool instantBuy;
        [SerializeField] private int minBuffedProductionTime;

		/// <summary>
		/// Each cost child element is appended here, and the list starts empty rather than null, so
		/// an entry without costs yields an empty list.
		/// </summary>
		[XmlElementAttribute("cost")]
		public List<CostXmlNodeVO> costs = new List<CostXmlNodeVO>();

        [XmlAttribute("regimentTypeID")]
        public int RegimentTypeID
        {
            get { return regimentTypeID; }
            set { regimentTypeID = value; }
        }

        [XmlAttribute("group")]
        public string Group
        {
            get { return group; }
            set { group = value; }
        }

        [XmlAttribute("regimentTypeName")]
        public string RegimentTypeName
        {
            get { return regimentTypeName; }
            set { regimentTypeName = value; }
        }

        [XmlAttribute("fightType")]
        public string FightType
        {
            get { return fightType; }
            set { fightType = value; }
        }

        [XmlAttribute("tier")]
        public int Tier
        {
            get { return tier; }
            set { tier = value; }
        }

        [XmlAttribute("availableInShops")]
        public string AvailableInShops
        {
            get { return availableInShops; }
            set { availableInShops = value; }
        }

        [XmlAttribute("productionTime")]
        public int ProductionTime
        {
            get { return productionTime; }
            set { productionTime = value; }
        }

        [XmlAttribute("instantBuy")]
        public bool InstantBuy
        {
            get { return instantBuy; }
            set { instantBuy = value; }
        }

        [XmlAttribute("minBuffedProductionTime")]
        public int MinBuffedProductionTime
        {
            get { return minBuffedProductionTime; }
            set { minBuffedProductionTime = value; }
        }

        public List<CostXmlNodeVO> Costs
        {
            get { return costs; }
        }

        /// <summary>
        /// Maps the interface's unit name onto the inherited Name.
        /// </summary>
        public string UnitName
        {
            get { return Name; }
        }
        public MilitaryType MilitaryType
        {
            // Always Tool, whatever the XML holds, because this class reads no military type
            // attribute.
            get { return MilitaryType.Tool; ; }
        }
        /// <summary>
        /// Returns the same list object as Costs, so adding to either changes both.
        /// </summary>
        public List<CostXmlNodeVO> UnitCosts
        {
            get { return Costs; }
        }
        /// <summary>
        /// Explicit implementation, so this Id is reachable only through an IUnitItemXmlNodeVo
        /// reference; it returns the inherited Id.
        /// </summary>
        int IUnitItemXmlNodeVo.Id
        {
            get { return Id; }
        }
    }
}
