/*
 * Holds one time-mission reward component read from balancing XML: its level bracket, mission type
 * id, group name and the possible reward sets listed as child elements. Setting the group through
 * its property also derives the mission category from the group text. The category therefore
 * follows the group only when that property setter runs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.timeMissions;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions
{
    [System.Serializable]
    public class TimeMissionRwrdComponentXMLNodeVO : ItemXmlNodeVO
    {
        [SerializeField] private int levelBracketXmlID;
        [SerializeField] private int timeMissionsTypeId;
        [SerializeField] private string timeMissionsGroup;
        [SerializeField] public TimeMissionRarity timeMissionRarity;
        /// <summary>
        /// Written by the TimeMissionsGroup setter; writing the timeMissionsGroup field directly
        /// leaves this value as it was.
        /// </summary>
        [SerializeField] public TimeMissionCategory timeMissionsCategory;

        [XmlAttribute("levelBracket")]
        public int LevelBracketXmlID
        {
            get { return levelBracketXmlID; }
            set { levelBracketXmlID = value; }
        }

        [XmlAttribute("timeMissionsTypeId")]
        public int TimeMissionsTypeId
        {
            get { return timeMissionsTypeId; }
            set { timeMissionsTypeId = value; }
        }

        [XmlAttribute("timeMissionsGroup")]
        public string TimeMissionsGroup
        {
            get { return timeMissionsGroup; }
            set
            {
                timeMissionsGroup = value;
                timeMissionsCategory = GetTimeMissionCategory(value);
            }
        }

        [XmlElement("timeMissionsPossibleRewardSet")]
        public List<TimeMissionsPossibleRewardSetXmlNodeVO> possibleRewardSets =
            new List<TimeMissionsPossibleRewardSetXmlNodeVO>();

        public List<TimeMissionsPossibleRewardSetXmlNodeVO> PossibleRewardSets
        {
            get { return possibleRewardSets; }
        }

        /// <summary>
        /// A case-sensitive substring test checked in the order daily, alliance, vip, so a group
        /// such as "vip_daily" yields Daily, and a group containing none of the three yields None.
        /// </summary>
        private TimeMissionCategory GetTimeMissionCategory(string timeMissionsGroup)
        {
            if (timeMissionsGroup.Contains("daily")) return TimeMissionCategory.Daily;
            if (timeMissionsGroup.Contains("alliance")) return TimeMissionCategory.Alliance;
            if (timeMissionsGroup.Contains("vip")) return TimeMissionCategory.Vip;
            return TimeMissionCategory.None;
        }
    }
}
