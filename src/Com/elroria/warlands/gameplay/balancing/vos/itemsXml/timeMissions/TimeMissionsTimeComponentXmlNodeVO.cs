/*
 * Holds a time-mission time component from balancing XML: an integer type id and the possible time
 * sets read from repeated timeMissionsPossibleTimeSet elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions {
    [System.Serializable]
    public class TimeMissionsTimeComponentXmlNodeVO : ItemXmlNodeVO {
        [SerializeField] private int timeMissionsTypeId;

        /// <summary>
        /// The XML attribute read here is named timeMissionsPossibleRewardSet, so the data must use
        /// that name for the value to load.
        /// </summary>
        [XmlAttribute("timeMissionsPossibleRewardSet")]
        public int TimeMissionsTypeId {
            get { return timeMissionsTypeId; }
            set { timeMissionsTypeId = value; }
        }

        [XmlElement("timeMissionsPossibleTimeSet")]
        public List<TimeMissionsPossibleTimeSetXmlNodeVO> possibleTimeSets =
            new List<TimeMissionsPossibleTimeSetXmlNodeVO>();

        public List<TimeMissionsPossibleTimeSetXmlNodeVO> PossibleTimeSets { get { return possibleTimeSets; } }
    }
}
