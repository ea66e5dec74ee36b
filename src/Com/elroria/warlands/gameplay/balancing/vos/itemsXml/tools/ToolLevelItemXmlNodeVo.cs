/*
 * Describes one level of a tool from balancing XML: its level number, the owning tool id, the ids
 * of the next upgrade and downgrade levels, the upgrade duration, the required building id, and
 * buffs and costs from repeated child elements. Implementing IUnitLevelItemXmlNodeVo exposes these
 * under unit-neutral names. UnitId, UpgradeUnitLevelId and DowngradeUnitLevelId forward to the
 * tool fields. UnitCosts and UnitBuffs return the same lists, and the military type is fixed to
 * Tool.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.military.enums;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools
{
	[System.Serializable]
	public class ToolLevelItemXmlNodeVo : ItemXmlNodeVO,  IUnitLevelItemXmlNodeVo
	{
        [SerializeField] private int level;
        [SerializeField] private int toolID;
        [SerializeField] private int upgradeToolLevelID;
        [SerializeField] private int downgradeToollevelID;
        [SerializeField] private int upgradeDuration;
        [SerializeField] private int requiredBuildingID;

		[XmlElementAttribute("buff")]
		public List<BuffXmlNodeVO> buffs = new List<BuffXmlNodeVO>();

		[XmlElementAttribute("cost")]
		public List<CostXmlNodeVO> costs = new List<CostXmlNodeVO>();

        [XmlAttribute("level")]
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        [XmlAttribute("toolID")]
        public int ToolID
        {
            get { return toolID; }
            set { toolID = value; }
        }

        /// <summary>
        /// The attribute is spelled upgradeToollevelID with a lowercase l, and XML attribute names
        /// are matched case-sensitively, so the data must use that exact spelling.
        /// </summary>
        [XmlAttribute("upgradeToollevelID")]
        public int UpgradeToolLevelID
        {
            get { return upgradeToolLevelID; }
            set { upgradeToolLevelID = value; }
        }

        [XmlAttribute("downgradeToollevelID")]
        public int DowngradeToolLevelID
        {
            get { return downgradeToollevelID; }
            set { downgradeToollevelID = value; }
        }

        [XmlAttribute("upgradeDuration")]
        public int UpgradeDuration
        {
            get { return upgradeDuration; }
            set { upgradeDuration = value; }
        }

        [XmlAttribute("requiredBuildingID")]
        public int RequiredBuildingID
        {
            get { return requiredBuildingID; }
            set { requiredBuildingID = value; }
        }

        public List<BuffXmlNodeVO> Buffs
        {
            get { return buffs; }
        }

        public List<CostXmlNodeVO> Costs
        {
            get { return costs; }
        }

        public int UnitId
        {
            get { return ToolID; }
        }
        public int UpgradeUnitLevelId
        {
            get { return UpgradeToolLevelID; }
        }
        public int DowngradeUnitLevelId
        {
            get { return DowngradeToolLevelID; }
        }
        public MilitaryType MilitaryType
        {
            get { return MilitaryType.Tool; ; }
        }
        /// <summary>
        /// Returns the same list object as Costs, and UnitBuffs below does the same for Buffs, so a
        /// change made through either name shows in both.
        /// </summary>
        public List<CostXmlNodeVO> UnitCosts
        {
            get { return Costs; }
        }

        public List<BuffXmlNodeVO> UnitBuffs
        {
            get { return Buffs; }
        }
        /// <summary>
        /// Explicit implementation that returns the inherited Id and is reachable only through the
        /// interface.
        /// </summary>
        int IUnitLevelItemXmlNodeVo.Id
        {
            get { return Id; }
        }

    }
}
