/*
 * Groups the rewards of one time-mission reward set, reading each repeated reward child element
 * into the rewards list; the Rewards property returns that same list, so a change made through
 * either is visible in both.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.timeMissions {
    [System.Serializable]
    public class TimeMissionsRewardSetXmlNodeVO : ItemXmlNodeVO {
        [XmlElement("reward")]
        public List<RewardXmlNodeVO> rewards = new List<RewardXmlNodeVO>();

        public List<RewardXmlNodeVO> Rewards { get { return rewards; } }
    }
}
