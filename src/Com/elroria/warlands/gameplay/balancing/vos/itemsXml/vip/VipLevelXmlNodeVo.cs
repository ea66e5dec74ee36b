/*
 * Describes one VIP level from balancing XML: its level number, the VIP points required to reach
 * it, a decay value read as a float, and the buffs and rewards it grants. Buffs and rewards are
 * read from repeated buff and reward child elements into lists that start empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using UnityEngine;

namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.vip {
    [System.Serializable]
    public class VipLevelXmlNodeVo : ItemXmlNodeVO {
        [SerializeField] private int level;
        [SerializeField] private int requiredVipPoints;
        [SerializeField] private float decay;

        [XmlElement("buff")]
        public List<BuffXmlNodeVO> Buffs = new List<BuffXmlNodeVO>();

  
        /// <summary>
        /// Code must use the field name Rewrds, while the XML element it reads is named reward.
        /// </summary>
        [XmlElement("reward")]
        public List<RewardXmlNodeVO> Rewrds = new List<RewardXmlNodeVO>();


        [XmlAttribute("level")]
        public int Level {
            get { return level; }
            set { level = value; }
        }

        [XmlAttribute("requiredVipPoints")]
        public int RequiredVipPoints {
            get { return requiredVipPoints; }
            set { requiredVipPoints = value; }
        }

        [XmlAttribute("decay")]
        public float Decay {
            get { return decay; }
            set { decay = value; }
        }
    }
}
