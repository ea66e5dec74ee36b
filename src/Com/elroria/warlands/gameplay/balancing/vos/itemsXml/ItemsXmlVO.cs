/*
 * Holds the whole balancing data set as one Unity asset that XmlSerializer can fill from a single
 * XML document. Each public list maps a wrapper element to its repeated child elements. For
 * example, <buildings><building/><building/></buildings> becomes a two-entry Buildings list. So a
 * new section needs a new list whose XmlArray and XmlArrayItem names match the document exactly.
 * Unity can store every section in the asset too, since the lists are public and the version field
 * carries SerializeField. Version information alone is a single element rather than a list. It is
 * read through a property because its backing field is private.
 */
namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml
{
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.castleSkins;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.clickerLevels;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyActivities;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.dailyLoginBonus;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.expansions;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.factions;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.fear;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroLevels;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.heroSkins;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.herocave;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.honor;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.idMasks;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.joinAllianceScore;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.levelBrackets;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.misc;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.playerLevels;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.pointsEvent;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.primeDay;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.quests;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.research;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.rockpaperscissors;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.scopes;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldierlevels;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.soldiers;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tileTypes;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.tools;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.versionInfo;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.vip;
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.worldmaps;
    using com.elroria.warlands.gameplay.specialEvents.model;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using UnityEngine;

    /// <summary>
    /// The document element must be named root exactly. XmlSerializer matches names
    /// case-sensitively, so any other root name makes Deserialize throw an
    /// InvalidOperationException instead of returning a partly filled object.
    /// </summary>
    [Serializable, XmlRoot("root")]
    public class ItemsXmlVO : ScriptableObject
    {
        /// <summary>
        /// XmlSerializer only maps public members, so it never sees this field directly. Unity
        /// still stores it because of SerializeField, and XML reaches it only through the
        /// VersionInfo property at the end of the class.
        /// </summary>
        [SerializeField]
        private VersionInfoXmlNodeVo versionInfo;
        /// <summary>
        /// Every list starts as an empty list rather than null. A section missing from the XML, or
        /// present but empty like &lt;idmasks/&gt;, therefore leaves an empty list, and readers can
        /// iterate without a null check. Entries are added in document order.
        /// </summary>
        [XmlArray("idmasks"), XmlArrayItem("idmask")]
        public List<IdMaskItemXmlNodeVO> Masks = new List<IdMaskItemXmlNodeVO>();
        [XmlArray("buildings"), XmlArrayItem("building")]
        public List<BuildingItemXmlNodeVo> Buildings = new List<BuildingItemXmlNodeVo>();
        [XmlArray("heroskins"), XmlArrayItem("heroskin")]
        public List<HeroSkinItemXmlNodeVO> HeroSkins = new List<HeroSkinItemXmlNodeVO>();
        [XmlArray("castleskins"), XmlArrayItem("castleskin")]
        public List<CastleSkinItemXmlNodeVO> CastleSkins = new List<CastleSkinItemXmlNodeVO>();
        [XmlArray("factions"), XmlArrayItem("faction")]
        public List<FactionsItemXmlNodeVO> Factions = new List<FactionsItemXmlNodeVO>();
        [XmlArray("clickerlevels"), XmlArrayItem("clickerlevel")]
        public List<ClickerLevelPropertyXmlNodeVo> Clickerlevels = new List<ClickerLevelPropertyXmlNodeVo>();
        [XmlArray("expansions"), XmlArrayItem("expansion")]
        public List<ExpansionItemXmlNodeVo> Expansions = new List<ExpansionItemXmlNodeVo>();
        [XmlArray("herolevels"), XmlArrayItem("herolevel")]
        public List<HeroLevelItemsXmlNodeVO> Herolevels = new List<HeroLevelItemsXmlNodeVO>();
        [XmlArray("honorlevels"), XmlArrayItem("honorlevel")]
        public List<HonorLevelItemsXmlNodeVO> Honorlevels = new List<HonorLevelItemsXmlNodeVO>();
        [XmlArray("playerlevels"), XmlArrayItem("playerlevel")]
        public List<PlayerLevelItemXmlNodeVo> Playerlevels = new List<PlayerLevelItemXmlNodeVo>();
        [XmlArray("properties"), XmlArrayItem("property")]
        public List<PropertyItemXmlNodeVO> Properties = new List<PropertyItemXmlNodeVO>();
        [XmlArray("soldierlevels"), XmlArrayItem("soldierlevel")]
        public List<SoldierLevelItemXmlNodeVo> Soldierlevels = new List<SoldierLevelItemXmlNodeVo>();
        [XmlArray("soldiers"), XmlArrayItem("soldier")]
        public List<SoldierItemXmlNodeVo> Soldiers = new List<SoldierItemXmlNodeVo>();
        [XmlArray("woundedsoldiers"), XmlArrayItem("woundedsoldier")]
        public List<WoundedSoldierItemXmlNodeVo> Woundedsoldiers = new List<WoundedSoldierItemXmlNodeVo>();
        [XmlArray("toollevels"), XmlArrayItem("toollevel")]
        public List<ToolLevelItemXmlNodeVo> Toollevels = new List<ToolLevelItemXmlNodeVo>();
        [XmlArray("tools"), XmlArrayItem("tool")]
        public List<ToolItemXmlNodeVo> Tools = new List<ToolItemXmlNodeVo>();
        [XmlArray("hardcurrencyitems"), XmlArrayItem("hardcurrencyitem")]
        public List<HardCurrencyItemXmlNodeVO> HardCurrencyItems = new List<HardCurrencyItemXmlNodeVO>();
        [XmlArray("tiletypes"), XmlArrayItem("tiletype")]
        public List<TileTypesXmlNodeVO> TileTypes = new List<TileTypesXmlNodeVO>();
        [XmlArray("quests"), XmlArrayItem("quest")]
        public List<QuestsItemXmlNodeVO> Quests = new List<QuestsItemXmlNodeVO>();
        [XmlArray("worldmaps"), XmlArrayItem("worldmap")]
        public List<WorldmapItemXmlNodeVo> Worldmaps = new List<WorldmapItemXmlNodeVo>();
        [XmlArray("levelbrackets"), XmlArrayItem("levelbracket")]
        public List<LevelBracketXmlNodeVO> LevelBrackets = new List<LevelBracketXmlNodeVO>();
        /// <summary>
        /// The generic names packages and package fill EventPackages. A package element under any
        /// other wrapper is not read into this list.
        /// </summary>
        [XmlArray("packages"), XmlArrayItem("package")]
        public List<EventPackageXmlNodeVO> EventPackages = new List<EventPackageXmlNodeVO>();
        [XmlArray("scopes"), XmlArrayItem("scope")]
        public List<ScopeXmlNodeVO> Scopes = new List<ScopeXmlNodeVO>();
        [XmlArray("joinalliancescores"), XmlArrayItem("joinalliancescore")]
        public List<JoinAllianceScoreXmlNodeVo> JoinAllianceScore = new List<JoinAllianceScoreXmlNodeVo>();
        /// <summary>
        /// Groups, components and reward sets load into three flat, independent lists. Nothing in
        /// this class links entries between them, so any reference from one to another must be
        /// resolved by the code that reads these lists. The same holds for the daily activities,
        /// research and time mission sections below.
        /// </summary>
        [XmlArray("pointseventgroups"), XmlArrayItem("pointseventgroup")]
        public List<PointsEventGroupXmlNodeVO> PointsEventGroups = new List<PointsEventGroupXmlNodeVO>();
        [XmlArray("pointseventcomponents"), XmlArrayItem("pointseventcomponent")]
        public List<PointsEventComponentXmlNodeVO> PointsEventComponents = new List<PointsEventComponentXmlNodeVO>();
        [XmlArray("pointseventrewardsets"), XmlArrayItem("pointseventrewardset")]
        public List<PointsEventRewardSetXmlNodeVO> PointsEventRewardSets = new List<PointsEventRewardSetXmlNodeVO>();
        [XmlArray("globalstoragepackages"), XmlArrayItem("globalstoragepackage")]
        public List<GlobalStoragePackageXmlNodeVO> GlobalStoragePackages = new List<GlobalStoragePackageXmlNodeVO>();
        [XmlArray("fearlevels"), XmlArrayItem("fearlevel")]
        public List<FearLevelItemsXmlNodeVO> Fearlevels = new List<FearLevelItemsXmlNodeVO>();
        [XmlArray("primedays"), XmlArrayItem("primeday")]
        public List<PrimeDayXmlNodeVO> PrimeDays = new List<PrimeDayXmlNodeVO>();
        [XmlArray("primedayexchangecourses"), XmlArrayItem("primedayexchangecourse")]
        public List<PrimeDayExchangeCourseXmlNodeVO> PrimeDayExchangeCourses = new List<PrimeDayExchangeCourseXmlNodeVO>();
        [XmlArray("dailyloginbonusrewardsets"), XmlArrayItem("dailyloginbonusrewardset")]
        public List<DailyLoginBonusRewardSetXmlNodeVO> DailyLoginBonusRewardSets = new List<DailyLoginBonusRewardSetXmlNodeVO>();
        [XmlArray("dailyactivitiescomponents"), XmlArrayItem("dailyactivitiescomponent")]
        public List<DailyActivitiesComponentXmlNodeVo> DailyActivitiesComponents = new List<DailyActivitiesComponentXmlNodeVo>();
        [XmlArray("dailyactivitiesrewardsets"), XmlArrayItem("dailyactivitiesrewardset")]
        public List<DailyActivitiesRewardSetXmlNodeVo> DailyActivitiesRewardSets = new List<DailyActivitiesRewardSetXmlNodeVo>();
        [XmlArray("researchlevels"), XmlArrayItem("researchlevel")]
        public List<ResearchLevelXmlNodeVo> ResearchLevels = new List<ResearchLevelXmlNodeVo>();
        [XmlArray("researches"), XmlArrayItem("research")]
        public List<ResearchXmlNodeVo> Researches = new List<ResearchXmlNodeVo>();
        /// <summary>
        /// This list shares its element type with RewardDefinitions but reads a different wrapper.
        /// The two sets stay in separate lists, and an entry under one wrapper never appears in the
        /// other.
        /// </summary>
        [XmlArray("rewardtargetdefinitions"), XmlArrayItem("rewardtargetdefinition")]
        public List<RewardDefinitionXmlNodeVo> RewardTargetDefinitions = new List<RewardDefinitionXmlNodeVo>();
        [XmlArray("viplevels"), XmlArrayItem("viplevel")]
        public List<VipLevelXmlNodeVo> VipLevels = new List<VipLevelXmlNodeVo>();
        /// <summary>
        /// Unlike the other sections, these element names are camel-cased. XmlSerializer skips
        /// unknown elements without failing, so a lowercase rewarddefinitions wrapper would load
        /// nothing and leave this list empty.
        /// </summary>
        [XmlArray("rewardDefinitions"), XmlArrayItem("rewardDefinition")]
        public List<RewardDefinitionXmlNodeVo> RewardDefinitions = new List<RewardDefinitionXmlNodeVo>();
        [XmlArray("activitychests"), XmlArrayItem("activitychest")]
        public List<ActivityChestXmlNodeVo> ActivityChests = new List<ActivityChestXmlNodeVo>();
        [XmlArray("herocavelevels"), XmlArrayItem("herocavelevel")]
        public List<HeroCaveLevelXmlNodeVo> HeroCaveLevels = new List<HeroCaveLevelXmlNodeVo>();
        /// <summary>
        /// The item tag is the singular rockpaperscissor inside the plural wrapper. Both names must
        /// match, or the entries are silently skipped.
        /// </summary>
        [XmlArray("rockpaperscissors"), XmlArrayItem("rockpaperscissor")]
        public List<RockPaperScissorItemsXmlNodeVO> RockPaperScissorItems = new List<RockPaperScissorItemsXmlNodeVO>();
        /// <summary>
        /// Event entries use a node type from the special events model rather than the balancing
        /// namespaces. They still load the same way as every other section.
        /// </summary>
        [XmlArray("events"), XmlArrayItem("event")]
        public List<EventXmlNodeVO> EventItems = new List<EventXmlNodeVO>();
        [XmlArray("timemissionsrewardsets"), XmlArrayItem("timemissionsrewardset")]
        public List<TimeMissionsRewardSetXmlNodeVO> TimeMissionsRewardSets = new List<TimeMissionsRewardSetXmlNodeVO>();
        [XmlArray("timemissionstimesets"), XmlArrayItem("timemissionstimeset")]
        public List<TimeMissionsTimeSetXmlNodeVO> TimeMissionsTimeSets = new List<TimeMissionsTimeSetXmlNodeVO>();
        [XmlArray("timemissionstimecomponents"), XmlArrayItem("timemissionstimecomponent")]
        public List<TimeMissionsTimeComponentXmlNodeVO> TimeMissionsTimeComponents = new List<TimeMissionsTimeComponentXmlNodeVO>();
        /// <summary>
        /// The shortened rwrd spelling is part of both element names, so the XML must use it
        /// exactly as written here.
        /// </summary>
        [XmlArray("timemissionsrwrdcomponents"), XmlArrayItem("timemissionsrwrdcomponent")]
        public List<TimeMissionRwrdComponentXMLNodeVO> TimeMissionRwrdComponents = new List<TimeMissionRwrdComponentXMLNodeVO>();
        [XmlArray("minuteskips"), XmlArrayItem("minuteskip")]
        public List<MinuteSkipXmlNodeVO> MinuteSkipItems = new List<MinuteSkipXmlNodeVO>();

        /// <summary>
        /// Maps a single versionInfo element, not a wrapped list, onto the private field above.
        /// Without this property the version section would never load from or be written to XML.
        /// </summary>
        [XmlElement("versionInfo")]
        public VersionInfoXmlNodeVo VersionInfo
        {
            get => 
                this.versionInfo;
            set => 
                this.versionInfo = value;
        }
    }
}
