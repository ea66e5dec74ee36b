/*
 * Describes one activity chest row: three integer attributes plus any number of reward children,
 * loaded by XmlSerializer and kept as Unity-serialized data.
 */
namespace com.elroria.warlands.gameplay.balancing.vos.itemsXml.activityChest
{
    using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using UnityEngine;

    [Serializable]
    public class ActivityChestXmlNodeVo : ItemXmlNodeVO
    {
        [SerializeField]
        private int followUpChest;
        /// <summary>
        /// Rewards are repeated &lt;reward&gt; children with no wrapper element, and a chest with
        /// none gets an empty list.
        /// </summary>
        [XmlElement("reward")]
        public List<RewardXmlNodeVO> Rewards = new List<RewardXmlNodeVO>();
        [SerializeField]
        private int requiredLevel;
        [SerializeField]
        private int duration;

        /// <summary>
        /// This is a plain int; nothing in this class resolves it to another chest.
        /// </summary>
        [XmlAttribute("followUpChest")]
        public int FollowUpChest
        {
            get => 
                this.followUpChest;
            set => 
                this.followUpChest = value;
        }

        [XmlAttribute("requiredLevel")]
        public int RequiredLevel
        {
            get => 
                this.requiredLevel;
            set => 
                this.requiredLevel = value;
        }

        [XmlAttribute("duration")]
        public int Duration
        {
            get => 
                this.duration;
            set => 
                this.duration = value;
        }
    }
}
